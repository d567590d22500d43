/*
 * Builds SQL text for aid02_test_PartTwo_transformation and fills that table from
 * aid02_test_PartTwo, in the same shape as the amplitude transformation but for Q, R and S
 * durations. add and update return INSERT and UPDATE strings with quotes doubled.
 * major_db_transfer_to_second turns each per-duration-code source row, which holds one column per
 * lead, into one row per wave, record line and lead. It then replaces the table in a single batch,
 * and test_search returns a filtered SELECT over the result.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;

namespace MECG
{
    class db_aid02_test_PartTwo_transformation
    {
        /// <summary>
        /// aid, record_line and sequence are written unquoted and must be numeric text, while the
        /// names and the three durations are quoted.
        /// </summary>
        public static string add(string aid, string wave_code, string record_line, string lead_code, string lead_type_name, string Q_duration, string R_duration, string S_duration, string sequence)
        {
            string sql = "INSERT INTO aid02_test_PartTwo_transformation (aid,wave_code,record_line,lead_code,lead_type_name,Q_duration,R_duration,S_duration,sequence) " +
                        "VALUES ( " + aid.Replace("'", "''") + " ," +
                        "'" + wave_code.Replace("'", "''") + "', " +
                        "" + record_line.Replace("'", "''") + " ," +
                        "'" + lead_code.Replace("'", "''") + "'," +
                        "'" + lead_type_name.Replace("'", "''") + "'," +
                        "'" + Q_duration.Replace("'", "''") + "'," +
                        "'" + R_duration.Replace("'", "''") + "'," +
                        "'" + S_duration.Replace("'", "''") + "', " +
                        "" + sequence.Replace("'", "''") + " )";
            return sql;
        }


        /// <summary>
        /// Only fields that differ from general's null-string sentinel are set, with Firstdata
        /// deciding whether a leading comma is needed. wave_code, record_line and lead_code form
        /// the WHERE key and are never changed. Example: passing the sentinel for everything except
        /// R_duration yields set R_duration='x' for the matching rows.
        /// </summary>
        public static string update(string aid, string wave_code, string record_line, string lead_code, string lead_type_name, string Q_duration, string R_duration, string S_duration, string sequence)
        {
            System.Text.StringBuilder sSql = new System.Text.StringBuilder();
            Boolean Firstdata = false;

            sSql.Append("update aid02_test_PartTwo_transformation set ");
            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("aid=" + aid.Replace("'", "''") + " ");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",aid=" + aid.Replace("'", "''") + " ");
                }
            }
            if (lead_type_name != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("lead_type_name='" + lead_type_name.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",lead_type_name='" + lead_type_name.Replace("'", "''") + "'");
                }
            }
            if (Q_duration != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("Q_duration='" + Q_duration.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",Q_duration='" + Q_duration.Replace("'", "''") + "'");
                }
            }
            if (R_duration != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("R_duration='" + R_duration.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",R_duration='" + R_duration.Replace("'", "''") + "'");
                }
            }
            if (S_duration != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("S_duration='" + S_duration.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",S_duration='" + S_duration.Replace("'", "''") + "'");
                }
            }
            if (sequence != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("sequence=" + sequence.Replace("'", "''") + " ");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",sequence=" + sequence.Replace("'", "''") + " ");
                }
            }

            // record_line is unquoted in the key, so it must be numeric text.
            sSql.Append(" where ");
            sSql.Append("wave_code='" + wave_code.Replace("'", "''") + "'");
            sSql.Append(" and ");
            sSql.Append("record_line=" + record_line.Replace("'", "''") + " ");
            sSql.Append(" and ");
            sSql.Append("lead_code='" + lead_code.Replace("'", "''") + "'");

            return sSql.ToString();
        }

        /// <summary>
        /// Returns DB_doCommandS's message, or a fixed error code when a source table is empty or a
        /// lookup doesn't find exactly one row. Those returns happen before the batch runs, so the
        /// existing table stays as it was.
        /// </summary>
        public static string major_db_transfer_to_second()
        {
            System.Collections.ArrayList listfortransaction = new ArrayList();
            string sql = "";
            string message = "";


            string SqlWave = "  select * from wave_code order by sequence ";
            System.Data.DataView dtWave = evteRio.DBfunc.db_getDV(SqlWave);

            string SqlLead = " select * from lead_code order by lead_name ";
            System.Data.DataView dtLead = evteRio.DBfunc.db_getDV(SqlLead);

            string SqlOfficial = " select * from aid02_test_PartTwo ";
            System.Data.DataView dtLogIn = evteRio.DBfunc.db_getDV(SqlOfficial);

            string SqlAmpli = " select * from duration_code order by sequence ";
            System.Data.DataView dtAmpli = evteRio.DBfunc.db_getDV(SqlAmpli);

            if (dtWave.Count <= 0)
            {
                return "system error code=65479";
            }
            if (dtLead.Count <= 0)
            {
                return "system error code=75432";
            }
            if (dtLogIn.Count <= 0)
            {
                return "system error code=53220";
            }
            if (dtAmpli.Count <= 0)
            {
                return "system error code=12478";
            }

            // Sorting by sequence fixes the wave order, and with it the order of the generated aid
            // values.
            dtWave.Sort = " sequence asc ";

            // Queued first, so the batch replaces every row instead of adding to them.
            sql = " delete from aid02_test_PartTwo_transformation ";
            listfortransaction.Add(sql);

            string totalseq = "";

            for (int i_wav = 0; i_wav < dtWave.Count; i_wav++)
            {
                // Six record lines, 0 to 5, are produced for every wave, and each must exist in
                // the source.
                for (int k_lin = 0; k_lin <= 5; k_lin++)
                {
                    string wavecode = evteRio.DBfunc.DBNull_str(dtWave[i_wav]["wave_code"], "");
                    string recordline = k_lin.ToString();

                    string lead_code = "";
                    string lead_type_name = "";
                    string Q_duration = "";
                    string R_duration = "";
                    string S_duration = "";
                    string sequencenumber = "";

                    for (int j_lea = 1; j_lea <= 12; j_lea++)
                    {
                        if (general.IsNumeric(totalseq) == false)
                        {
                            totalseq = "1";
                            //first time
                        }
                        else
                        {
                            totalseq = (Convert.ToInt32(totalseq) + 1).ToString();
                        }

                        // Duration codes are read in sequence order, and the first three positions
                        // feed Q, R and S. Any further codes must still resolve to one source row,
                        // although their values are not stored.
                        for (int i_amp = 0; i_amp < dtAmpli.Count; i_amp++)
                        {
                            // The lead number is padded to two digits: 7 gives lead07v, and 12
                            // gives lead12v.
                            if (j_lea < 10)
                            {
                                lead_code = "lead0" + j_lea.ToString() + "v";
                            }
                            else
                            {
                                lead_code = "lead" + j_lea.ToString() + "v";
                            }


                            // An unknown or duplicated lead code stops the transfer before
                            // anything is written.
                            dtLead.RowFilter = " lead_code='" + lead_code + "' ";
                            if (dtLead.Count != 1)
                            {
                                return "system error code=25617";
                            }
                            lead_type_name = evteRio.DBfunc.DBNull_str(dtLead[0]["lead_name"], "");

                            // Exactly one aid02_test_PartTwo row must match the wave, record line
                            // and duration code; the value is read from its column named after the
                            // lead.
                            dtLogIn.RowFilter = " wave_code='" + evteRio.DBfunc.DBNull_str(dtWave[i_wav]["wave_code"], "") + "'" +
                                                "  and record_line=" + k_lin.ToString() + "" +
                                                " and duration_code='" + evteRio.DBfunc.DBNull_str(dtAmpli[i_amp]["duration_code"], "") + "' ";

                            if (dtLogIn.Count != 1)
                            {
                                return "system error code=633217";
                            }

                            if (i_amp == 0)
                            {
                                Q_duration = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 1)
                            {
                                R_duration = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 2)
                            {
                                S_duration = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                        }

                        sequencenumber = totalseq;

                        // One INSERT is queued per lead, using the counter as both aid and
                        // sequence.
                        sql = add(totalseq, wavecode, recordline, lead_code, lead_type_name, Q_duration, R_duration, S_duration, sequencenumber);
                        listfortransaction.Add(sql);
                    }
                }
            }

            string[] StrArray;
            StrArray = (string[])listfortransaction.ToArray(typeof(string));

            message = evteRio.DBfunc.DB_doCommandS(StrArray);
            return message;
        }

        public static string test_search(string wave_code, string lead_code, string search_type, string record_line)
        {
            System.Text.StringBuilder SQLSla = new System.Text.StringBuilder();

            // sequence is selected again under the aliases lead04v through lead12v, so each of
            // those result columns carries the row's sequence value.
            SQLSla.Append(" select *" +
                           "  ,sequence" +
                           "  ,sequence as lead04v" +
                           "  ,sequence as lead05v" +
                           "  ,sequence as lead06v" +
                           "  ,sequence as lead07v" +
                           "  ,sequence as lead08v" +
                           "  ,sequence as lead09v" +
                           "  ,sequence as lead10v" +
                           "  ,sequence as lead11v" +
                           "  ,sequence as lead12v" +
                           "  from aid02_test_PartTwo_transformation ");

            switch (search_type)
            {
                case "Digital":
                    SQLSla.Append(" where record_line=0 ");
                    break;
                case "Analog":
                    SQLSla.Append(" where record_line>0 ");
                    break;
                default:
                    SQLSla.Append(" where 1=1 ");
                    break;
            }

            if (wave_code != "")
            {
                SQLSla.Append(" and wave_code='" + wave_code.Replace("'", "''") + "' ");
            }
            if (lead_code != "")
            {
                SQLSla.Append(" and lead_code='" + lead_code.Replace("'", "''") + "' ");
            }
            // record_line is appended as given, without parsing, so it must be a numeric literal.
            if (record_line != "")
            {
                SQLSla.Append(" and record_line=" + record_line + " ");
            }
            // CAL50000 rows are left out unless NeedTestCAL50000 is set.
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                SQLSla.Append(" and wave_code <> 'CAL50000' ");
            }

            SQLSla.Append(" order by wave_code,lead_code,record_line ");
            return SQLSla.ToString();
        }
    }
}
