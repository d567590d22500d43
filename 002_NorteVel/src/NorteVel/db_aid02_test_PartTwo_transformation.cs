/*
 * Builds SQL text for aid02_test_PartTwo_transformation and fills that table by pivoting
 * aid02_test_PartTwo, following the same pattern as the amplitude transformation but with three
 * durations. add and update return INSERT and UPDATE strings with each ' doubled. update leaves
 * out any column equal to the null-string marker and keys on wave_code, record_line and lead_code.
 * major_db_transfer_to_second reshapes rows that are keyed by wave, record line and duration code,
 * with one column per lead, into rows keyed by wave, record line and lead. test_search builds a
 * filtered SELECT.
 */
using System;
using System.Text;

using System.Collections; 
using System.Data; 

using evteRio;


namespace NorteVel
{
    class db_aid02_test_PartTwo_transformation
    {
        /////////////////////////////////////////////////// db_add_aid02_test_PartTwo_transformation
        public static string add(string aid, string wave_code, string record_line, string lead_code, string lead_type_name, string Q_duration, string R_duration, string S_duration, string sequence)
        {
            // aid, record_line and sequence are inserted without quotes and must be numeric text.
            // A null argument throws on Replace.
            return "INSERT INTO aid02_test_PartTwo_transformation (aid,wave_code,record_line,lead_code,lead_type_name,Q_duration,R_duration,S_duration,sequence) VALUES ( " + aid.Replace("'", "''") + " ,'" + wave_code.Replace("'", "''") + "', " + record_line.Replace("'", "''") + " ,'" + lead_code.Replace("'", "''") + "','" + lead_type_name.Replace("'", "''") + "','" + Q_duration.Replace("'", "''") + "','" + R_duration.Replace("'", "''") + "','" + S_duration.Replace("'", "''") + "', " + sequence.Replace("'", "''") + " )";
        }
        /////////////////////////////////////////////////// db_update_aid02_test_PartTwo_transformation
        public static string update(string aid, string wave_code, string record_line, string lead_code, string lead_type_name, string Q_duration, string R_duration, string S_duration, string sequence)
        {
            StringBuilder sqlstr;
            // Tracks whether a column has been written, so that each later column is prefixed with
            // a comma.
            bool if_update_fields = false;
            sqlstr = new StringBuilder();
            sqlstr.Append("update aid02_test_PartTwo_transformation set ");
            // A value equal to the null-string marker leaves its column out of SET. At least one
            // value must differ from the marker.
            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("aid=" + aid.Replace("'", "''") + " ");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",aid=" + aid.Replace("'", "''") + " ");
                }
            }
            if (lead_type_name != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("lead_type_name='" + lead_type_name.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",lead_type_name='" + lead_type_name.Replace("'", "''") + "'");
                }
            }
            if (Q_duration != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("Q_duration='" + Q_duration.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",Q_duration='" + Q_duration.Replace("'", "''") + "'");
                }
            }
            if (R_duration != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("R_duration='" + R_duration.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",R_duration='" + R_duration.Replace("'", "''") + "'");
                }
            }
            if (S_duration != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("S_duration='" + S_duration.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",S_duration='" + S_duration.Replace("'", "''") + "'");
                }
            }
            if (sequence != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("sequence=" + sequence.Replace("'", "''") + " ");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",sequence=" + sequence.Replace("'", "''") + " ");
                }
            }
            // The key columns select the row and are never changed.
            sqlstr.Append(" where ");
            sqlstr.Append("wave_code='" + wave_code.Replace("'", "''") + "'");
            sqlstr.Append(" and ");
            sqlstr.Append("record_line=" + record_line.Replace("'", "''") + " ");
            sqlstr.Append(" and ");
            sqlstr.Append("lead_code='" + lead_code.Replace("'", "''") + "'");
            return sqlstr.ToString();
        }

///////////////////////////////////////////////////////// major_db_transfer_to_second 
 public static string major_db_transfer_to_second()
        {
            // Returns the result of DB_doCommandS, or an error text before anything runs if a
            // source view is empty or a lookup does not match exactly one row.
            System.Collections.ArrayList sqlstrs = new System.Collections.ArrayList();
            string sqlstr = "";

            DataView dv_db_main_db_wave_code;
            DataView dv_db_main_db_lead_code;
            DataView dv_db_main_db_aid02_test;
            DataView dv_db_main_db_duration_code;

            ////////////////////////////// 
            dv_db_main_db_wave_code = DBfunc.db_getDV("  select * from wave_code order by sequence ");
            dv_db_main_db_lead_code = DBfunc.db_getDV(" select * from lead_code order by lead_name ");
            dv_db_main_db_aid02_test = DBfunc.db_getDV(" select * from aid02_test_PartTwo ");
            dv_db_main_db_duration_code = DBfunc.db_getDV(" select * from duration_code order by sequence ");

            // All four source views must be non-empty.
            if (dv_db_main_db_wave_code.Count <= 0)
            {
                return "system error code=65479";
            }
            else
            {

            }
            if (dv_db_main_db_lead_code.Count <= 0)
            {
                return "system error code=75432";
            }
            else
            {

            }
            if (dv_db_main_db_aid02_test.Count <= 0)
            {
                return "system error code=53220";
            }
            else
            {

            }
            if (dv_db_main_db_duration_code.Count <= 0)
            {
                return "system error code=12478";
            }
            else
            {

            }
            //////////////////////////// 
            dv_db_main_db_wave_code.Sort = " sequence asc "; 
            //////////////////////////////////////// 
            sqlstr = " delete from aid02_test_PartTwo_transformation ";
            sqlstrs.Add(sqlstr);
            /////////////////////////////////////// 
            string resnoid = "";
            for (int i12 = 0; i12 < dv_db_main_db_wave_code.Count; i12++)
            {
                for (int i21 = 0; i21 <= 5; i21++)
                {
                    string wave_code = DBfunc.DBNull_str(dv_db_main_db_wave_code[i12]["wave_code"], "");
                    string record_line = i21.ToString();

                    string lead_code = "";
                    string lead_name = "";
                    string Q_duration = "";
                    string R_duration = "";
                    string S_duration = "";

                    for (int i1 = 1; i1 <= 12; i1++)
                    {
                        if (general.IsNumeric(resnoid) == false)
                        {
                            resnoid = "1";
                        }
                        else
                        {
                            resnoid = (Convert.ToInt32(resnoid) + 1).ToString();
                        }
                        // The position of each duration_code row in sequence order picks the
                        // column: 0 Q, 1 R, 2 S. Positions past 2 are looked up but not stored.
                        for (int i22 = 0; i22 < dv_db_main_db_duration_code.Count; i22++)
                        {
                            // The lead number is zero-padded, so 7 gives "lead07v". The same text
                            // names the aid02_test_PartTwo column read below.
                            if (i1 < 10)
                            {
                                lead_code = "lead0" + i1.ToString() + "v";
                            }
                            else
                            {
                                lead_code = "lead" + i1.ToString() + "v";
                            }
                            ///////////////////////////////////////////// 
                            dv_db_main_db_lead_code.RowFilter = " lead_code='" + lead_code + "' ";
                            if (dv_db_main_db_lead_code.Count != 1)
                            {
                                return "system error code=25617";
                            }
                            else
                            {
                                lead_name = DBfunc.DBNull_str(dv_db_main_db_lead_code[0]["lead_name"], "");
                            }
                            //////////////////////////////////////////////////// 
                            dv_db_main_db_aid02_test.RowFilter = " wave_code='" + DBfunc.DBNull_str(dv_db_main_db_wave_code[i12]["wave_code"], "") + "' " +
                                                                 " and record_line=" + i21.ToString() +
                                                                 " and duration_code='" + DBfunc.DBNull_str(dv_db_main_db_duration_code[i22]["duration_code"], "") + "' ";

                            // Exactly one source row must match the wave, record line and duration
                            // code, or the transfer stops.
                            if (dv_db_main_db_aid02_test.Count != 1)
                            {
                                return "system error code=633217";
                            }
                            if (i22 == (0))
                            {
                                Q_duration = DBfunc.DBNull_str(dv_db_main_db_aid02_test[0][lead_code], "");
                            }
                            if (i22 == (1))
                            {
                                R_duration = DBfunc.DBNull_str(dv_db_main_db_aid02_test[0][lead_code], "");
                            }
                            if (i22 == (2))
                            {
                                S_duration = DBfunc.DBNull_str(dv_db_main_db_aid02_test[0][lead_code], "");
                            }
                        }
                        string sequence = resnoid;
                        sqlstr = db_aid02_test_PartTwo_transformation.add(resnoid, wave_code, record_line, lead_code, lead_name,
                                                                          Q_duration, R_duration, S_duration, sequence);
                        sqlstrs.Add(sqlstr); 
                    }
                }
            }
            // All statements run in one DB_doCommandS call.
            return DBfunc.DB_doCommandS((string[])sqlstrs.ToArray(typeof(string))); 
        }


////////////////////////////////////////////////////////////////////// test_search 
 public static string test_search(string wave_code, string lead_code, string search_type,string record_line)
        {
            StringBuilder sbCMD = new StringBuilder();
            // Besides every column, the result holds sequence again, and once more under each
            // alias from lead04v to lead12v.
            sbCMD.Append(" select *  ,sequence " + " ,sequence as lead04v " + " ,sequence as lead05v " + " ,sequence as lead06v " + " ,sequence as lead07v " + " ,sequence as lead08v " + " ,sequence as lead09v " + " ,sequence as lead10v " + " ,sequence as lead11v " + " ,sequence as lead12v " + " from aid02_test_PartTwo_transformation ");
            // Digital keeps record_line 0, Analog keeps record_line above 0, and anything else
            // adds no restriction.
            switch (search_type)
            {
                case "Digital":
                    {
                        sbCMD.Append(" where record_line=0 ");
                        break; 
                    }
                case "Analog":
                    {
                        sbCMD.Append(" where record_line>0 ");
                        break; 
                    }
                default:
                    {
                        sbCMD.Append(" where 1=1 ");
                        break; 
                    }
            }
            if (wave_code != "")
            {
                // A null passes the != "" test, and ?? makes it "", which adds wave_code=''.
                sbCMD.Append(" and wave_code='" + (wave_code ?? "").Replace("'", "''") + "' ");
            }
            if (lead_code != "")
            {
                sbCMD.Append(" and lead_code='" + (lead_code ?? "").Replace("'", "''") + "' ");
            }
            if (record_line != "")
            {
                int record_line_number;
                // Text that does not parse as an int is ignored rather than placed in the SQL.
                if (int.TryParse(record_line, out record_line_number))
                {
                    sbCMD.Append(" and record_line=" + record_line_number.ToString() + " ");
                }
            }
            // CAL50000 rows are excluded unless NeedTestCAL50000 is set.
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sbCMD.Append(" and wave_code <> 'CAL50000' "); 
            }
            sbCMD.Append(" order by wave_code,lead_code,record_line ");
            return sbCMD.ToString();
        }
     


        ////////////////////////////////////////////////// 
    }
}
