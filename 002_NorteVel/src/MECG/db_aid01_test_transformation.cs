/*
 * Builds SQL text for the aid01_test_transformation table and fills that table from aid01_test.
 * add and update return INSERT and UPDATE strings with single quotes doubled in each value; aid,
 * record_line and sequence are written unquoted. test_search returns a SELECT filtered by
 * record-line kind, wave, lead and record line. major_db_transfer_to_second reshapes aid01_test,
 * where each row holds one amplitude code with one column per lead, into rows that hold one lead
 * with one column per amplitude. It then replaces the whole table in one batch through
 * DBfunc.DB_doCommandS.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;

namespace MECG
{
    class db_aid01_test_transformation
    {
        /// <summary>
        /// Values follow the listed column order. aid, record_line and sequence must already be
        /// numeric text because they go in without quotes, while the rest become quoted strings. No
        /// argument may be null, since Replace is called on each.
        /// </summary>
        public static string add(string aid, string wave_code, string record_line, string lead_code, string lead_type_name, string P1_amplitude, string P2_amplitude, string Q_amplitude, string R_amplitude, string S_amplitude, string J_amplitude, string ST20_amplitude, string ST40_amplitude, string ST60_amplitude, string ST80_amplitude, string T_amplitude, string sequence)
        {
            string sql = "INSERT INTO aid01_test_transformation (aid,wave_code,record_line,lead_code,lead_type_name,P1_amplitude,P2_amplitude,Q_amplitude,R_amplitude,S_amplitude,J_amplitude,ST20_amplitude,ST40_amplitude,ST60_amplitude,ST80_amplitude,T_amplitude,sequence) " +
                        "VALUES ( " + aid.Replace("'", "''") + " ," +
                        "'" + wave_code.Replace("'", "''") + "', " +
                        "" + record_line.Replace("'", "''") + " ," +
                        "'" + lead_code.Replace("'", "''") + "'," +
                        "'" + lead_type_name.Replace("'", "''") + "'," +
                        "'" + P1_amplitude.Replace("'", "''") + "'," +
                        "'" + P2_amplitude.Replace("'", "''") + "'," +
                        "'" + Q_amplitude.Replace("'", "''") + "'," +
                        "'" + R_amplitude.Replace("'", "''") + "'," +
                        "'" + S_amplitude.Replace("'", "''") + "'," +
                        "'" + J_amplitude.Replace("'", "''") + "'," +
                        "'" + ST20_amplitude.Replace("'", "''") + "'," +
                        "'" + ST40_amplitude.Replace("'", "''") + "'," +
                        "'" + ST60_amplitude.Replace("'", "''") + "'," +
                        "'" + ST80_amplitude.Replace("'", "''") + "'," +
                        "'" + T_amplitude.Replace("'", "''") + "', " +
                        "" + sequence.Replace("'", "''") + " )";
            return sql;
        }

        /// <summary>
        /// Builds an UPDATE whose SET list holds only the fields that differ from the sentinel
        /// returned by general's null-string method, so a caller passes that sentinel to leave a
        /// column unchanged. wave_code, record_line and lead_code are never set; together they form
        /// the WHERE key, so one call touches the rows for one wave, record line and lead.
        /// </summary>
        public static string update(string aid, string wave_code, string record_line, string lead_code, string lead_type_name, string P1_amplitude, string P2_amplitude, string Q_amplitude, string R_amplitude, string S_amplitude, string J_amplitude, string ST20_amplitude, string ST40_amplitude, string ST60_amplitude, string ST80_amplitude, string T_amplitude, string sequence)
        {
            System.Text.StringBuilder sSql = new System.Text.StringBuilder();
            // Firstdata records whether any assignment has been written yet, so only the second
            // and later ones get a leading comma. Example: if only P1 and T are given, the result
            // is set P1_amplitude='x',T_amplitude='y'.
            Boolean Firstdata = false;

            sSql.Append("update aid01_test_transformation set ");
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
            if (P1_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("P1_amplitude='" + P1_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",P1_amplitude='" + P1_amplitude.Replace("'", "''") + "'");
                }
            }
            if (P2_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("P2_amplitude='" + P2_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",P2_amplitude='" + P2_amplitude.Replace("'", "''") + "'");
                }
            }
            if (Q_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("Q_amplitude='" + Q_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",Q_amplitude='" + Q_amplitude.Replace("'", "''") + "'");
                }
            }
            if (R_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("R_amplitude='" + R_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",R_amplitude='" + R_amplitude.Replace("'", "''") + "'");
                }
            }
            if (S_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("S_amplitude='" + S_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",S_amplitude='" + S_amplitude.Replace("'", "''") + "'");
                }
            }
            if (J_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("J_amplitude='" + J_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",J_amplitude='" + J_amplitude.Replace("'", "''") + "'");
                }
            }
            if (ST20_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("ST20_amplitude='" + ST20_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",ST20_amplitude='" + ST20_amplitude.Replace("'", "''") + "'");
                }
            }
            if (ST40_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("ST40_amplitude='" + ST40_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",ST40_amplitude='" + ST40_amplitude.Replace("'", "''") + "'");
                }
            }
            if (ST60_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("ST60_amplitude='" + ST60_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",ST60_amplitude='" + ST60_amplitude.Replace("'", "''") + "'");
                }
            }
            if (ST80_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("ST80_amplitude='" + ST80_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",ST80_amplitude='" + ST80_amplitude.Replace("'", "''") + "'");
                }
            }
            if (T_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (Firstdata == false)
                {
                    sSql.Append("T_amplitude='" + T_amplitude.Replace("'", "''") + "'");
                    Firstdata = true;
                }
                else
                {
                    sSql.Append(",T_amplitude='" + T_amplitude.Replace("'", "''") + "'");
                }
            }
            // sequence, like aid, is numeric and is appended without quotes.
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

            // Key values are quoted and escaped the same way as the SET values; record_line stays
            // unquoted, so it must be numeric text.
            sSql.Append(" where ");
            sSql.Append("wave_code='" + wave_code.Replace("'", "''") + "'");
            sSql.Append(" and ");
            sSql.Append("record_line=" + record_line.Replace("'", "''") + " ");
            sSql.Append(" and ");
            sSql.Append("lead_code='" + lead_code.Replace("'", "''") + "'");

            return sSql.ToString();
        }

        /// <summary>
        /// Returns a SELECT over the whole transformation table narrowed by the given filters. An
        /// empty string for wave_code, lead_code or record_line means no filter on that column.
        /// </summary>
        public static string test_search(string wave_code, string lead_code, string search_type, string record_line)
        {
            System.Text.StringBuilder SQLSla = new System.Text.StringBuilder();

            // sequence is selected again under the alias lead12v, so each result row also carries
            // a lead12v column holding its sequence value.
            SQLSla.Append(" select *" +
                           "  ,sequence" +
                           "  ,sequence as lead12v" +
                           "  from aid01_test_transformation ");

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
            // record_line is parsed first, and text that isn't an integer drops this filter.
            // Example: 03 becomes record_line=3, while abc adds nothing.
            if (record_line != "")
            {
                int record_line_number;
                if (int.TryParse(record_line, out record_line_number))
                {
                    SQLSla.Append(" and record_line=" + record_line_number.ToString() + " ");
                }
            }
            // The CAL50000 wave is hidden unless the shared NeedTestCAL50000 flag is set.
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                SQLSla.Append(" and wave_code<>'CAL50000' ");
            }

            // Rows come back grouped by wave, then lead, then record line.
            SQLSla.Append(" order by wave_code,lead_code,record_line ");
            return SQLSla.ToString();
        }

        /// <summary>
        /// Returns DB_doCommandS's message, which check_licanse treats as success when empty, or a
        /// fixed error string when a lookup fails. Every early return happens before the batch
        /// runs, including its leading delete, so a failed lookup leaves the existing table as it
        /// was.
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

            string SqlOfficial = " select * from aid01_test ";
            System.Data.DataView dtLogIn = evteRio.DBfunc.db_getDV(SqlOfficial);

            string SqlAmpli = " select * from amplitude_code order by sequence ";
            System.Data.DataView dtAmpli = evteRio.DBfunc.db_getDV(SqlAmpli);

            // Each of the four source tables must be non-empty, and each has its own error code so
            // the failing table can be told apart.
            if (dtWave.Count <= 0)
            {
                return "system error code=56390";
            }
            if (dtLead.Count <= 0)
            {
                return "system error code=84901";
            }
            if (dtLogIn.Count <= 0)
            {
                return "system error code=93727";
            }
            if (dtAmpli.Count <= 0)
            {
                return "system error code=8434334";
            }

            // The view is ordered by sequence, so wave index i_wav follows sequence order and the
            // generated aid values follow it too.
            dtWave.Sort = " sequence asc ";

            // The delete is queued first, so running the batch replaces all existing rows rather
            // than appending to them.
            sql = " delete from aid01_test_transformation ";
            listfortransaction.Add(sql);

            string totalseq = "";

            for (int i_wav = 0; i_wav < dtWave.Count; i_wav++)
            {
                for (int k_lin = 0; k_lin <= 5; k_lin++)
                {
                    string wavecode = evteRio.DBfunc.DBNull_str(dtWave[i_wav]["wave_code"], "");
                    string recordline = k_lin.ToString();

                    string lead_code = "";
                    string lead_type_name = "";
                    string P1_amplitude = "";
                    string P2_amplitude = "";
                    string Q_amplitude = "";
                    string R_amplitude = "";
                    string S_amplitude = "";
                    string J_amplitude = "";
                    string ST20_amplitude = "";
                    string ST40_amplitude = "";
                    string ST60_amplitude = "";
                    string ST80_amplitude = "";
                    string T_amplitude = "";
                    string sequencenumber = "";

                    // Leads 1 to 12 are fixed, and each produces one INSERT.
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

                        // Each amplitude code is looked up in turn, and its position in the
                        // sequence-ordered amplitude_code view decides which field receives the
                        // value.
                        for (int i_amp = 0; i_amp < dtAmpli.Count; i_amp++)
                        {
                            // Lead numbers are padded to two digits to match the code and column
                            // names: 3 gives lead03v, and 11 gives lead11v.
                            if (j_lea < 10)
                            {
                                lead_code = "lead0" + j_lea.ToString() + "v";
                            }
                            else
                            {
                                lead_code = "lead" + j_lea.ToString() + "v";
                            }


                            // The lead code must match exactly one lead_code row; none or several
                            // aborts the whole transfer.
                            dtLead.RowFilter = " lead_code='" + lead_code + "' ";
                            if (dtLead.Count != 1)
                            {
                                return "system error code=2581217";
                            }
                            lead_type_name = evteRio.DBfunc.DBNull_str(dtLead[0]["lead_name"], "");



                            // Selects the aid01_test row for this wave, record line and amplitude
                            // code; exactly one must match, and its column named after the lead
                            // holds the value.
                            dtLogIn.RowFilter = " wave_code='" + evteRio.DBfunc.DBNull_str(dtWave[i_wav]["wave_code"], "") + "'" +
                                                "  and record_line=" + k_lin.ToString() + "" +
                                                " and amplitude_code='" + evteRio.DBfunc.DBNull_str(dtAmpli[i_amp]["amplitude_code"], "") + "' ";

                            if (dtLogIn.Count != 1)
                            {
                                return "system error code=633217";
                            }
                            // Positions 0 to 9 map to P1, P2, Q, R, S, ST20, ST40, ST60, ST80 and
                            // T. Codes beyond the tenth must still match a source row, but their
                            // values are not kept.
                            if (i_amp == 0)
                            {
                                P1_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 1)
                            {
                                P2_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 2)
                            {
                                Q_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 3)
                            {
                                R_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 4)
                            {
                                S_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }

                            if (i_amp == 5)
                            {
                                ST20_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 6)
                            {
                                ST40_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 7)
                            {
                                ST60_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 8)
                            {
                                ST80_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }
                            if (i_amp == 9)
                            {
                                T_amplitude = evteRio.DBfunc.DBNull_str(dtLogIn[0][lead_code], "");
                            }

                        }

                        // The row's sequence equals its aid, since both come from the counter.
                        sequencenumber = totalseq;

                        sql = add(totalseq, wavecode, recordline, lead_code, lead_type_name, P1_amplitude, P2_amplitude, Q_amplitude, R_amplitude, S_amplitude, J_amplitude, ST20_amplitude, ST40_amplitude, ST60_amplitude, ST80_amplitude, T_amplitude, sequencenumber);
                        listfortransaction.Add(sql);
                    }
                }
            }

            string[] StrArray;
            StrArray = (string[])listfortransaction.ToArray(typeof(string));

            // All queued statements go to DB_doCommandS in one call: the delete, followed by one
            // INSERT per wave, record line and lead.
            message = evteRio.DBfunc.DB_doCommandS(StrArray);
            return message;
        }

    }
}
