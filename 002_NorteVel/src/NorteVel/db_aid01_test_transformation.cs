/*
 * Builds SQL text for aid01_test_transformation and fills that table by pivoting aid01_test. add
 * and update return INSERT and UPDATE strings with each ' doubled. update sets only the columns
 * whose value differs from general.eJetMicro_SystemVariable_null_string(), and it keys on
 * wave_code, record_line and lead_code. test_search builds a filtered, ordered SELECT.
 * major_db_transfer_to_second reads aid01_test, which has one row per wave, record line and
 * amplitude code and one column per lead. It turns that data into one row per wave, record line
 * and lead, with one column per amplitude. It sends a delete plus all the inserts to DB_doCommandS
 * in one call.
 */
using System;
using System.Text;

using System.Collections; 
using System.Data; 

using evteRio;

namespace NorteVel
{
    class db_aid01_test_transformation
    {

        ///////////////////////////////////////////////////////////// db_add_aid01_test_transformation
        public static string add(string aid, string wave_code, string record_line, string lead_code, string lead_type_name, string P1_amplitude, string P2_amplitude, string Q_amplitude, string R_amplitude, string S_amplitude, string J_amplitude, string ST20_amplitude, string ST40_amplitude, string ST60_amplitude, string ST80_amplitude, string T_amplitude, string sequence)
        {
            // aid, record_line and sequence are inserted without quotes, so they must be numeric
            // text. Every other value is quoted. A null argument throws on Replace.
            return "INSERT INTO aid01_test_transformation (aid,wave_code,record_line,lead_code,lead_type_name,P1_amplitude,P2_amplitude,Q_amplitude,R_amplitude,S_amplitude,J_amplitude,ST20_amplitude,ST40_amplitude,ST60_amplitude,ST80_amplitude,T_amplitude,sequence) VALUES ( " + aid.Replace("'", "''") + " ,'" + wave_code.Replace("'", "''") + "', " + record_line.Replace("'", "''") + " ,'" + lead_code.Replace("'", "''") + "','" + lead_type_name.Replace("'", "''") + "','" + P1_amplitude.Replace("'", "''") + "','" + P2_amplitude.Replace("'", "''") + "','" + Q_amplitude.Replace("'", "''") + "','" + R_amplitude.Replace("'", "''") + "','" + S_amplitude.Replace("'", "''") + "','" + J_amplitude.Replace("'", "''") + "','" + ST20_amplitude.Replace("'", "''") + "','" + ST40_amplitude.Replace("'", "''") + "','" + ST60_amplitude.Replace("'", "''") + "','" + ST80_amplitude.Replace("'", "''") + "','" + T_amplitude.Replace("'", "''") + "', " + sequence.Replace("'", "''") + " )";
        }
        ///////////////////////////////////////////////////////////// db_update_aid01_test_transformation
        public static string update(string aid, string wave_code, string record_line, string lead_code, string lead_type_name, string P1_amplitude, string P2_amplitude, string Q_amplitude, string R_amplitude, string S_amplitude, string J_amplitude, string ST20_amplitude, string ST40_amplitude, string ST60_amplitude, string ST80_amplitude, string T_amplitude, string sequence)
        {
            StringBuilder sqlstr;
            // if_update_fields records whether a column has been written yet, so that each later
            // column gets a leading comma. For example, giving only P2 and T yields "set
            // P2_amplitude='a',T_amplitude='b' where ...".
            bool if_update_fields = false;
            sqlstr = new StringBuilder();
            sqlstr.Append("update aid01_test_transformation set ");
            // A value equal to the null-string marker leaves that column unchanged. At least one
            // value must differ from the marker, or nothing stands between set and where.
            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    // aid is written without quotes and followed by a space, the same as sequence
                    // below.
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
            if (P1_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("P1_amplitude='" + P1_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",P1_amplitude='" + P1_amplitude.Replace("'", "''") + "'");
                }
            }
            if (P2_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("P2_amplitude='" + P2_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",P2_amplitude='" + P2_amplitude.Replace("'", "''") + "'");
                }
            }
            if (Q_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("Q_amplitude='" + Q_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",Q_amplitude='" + Q_amplitude.Replace("'", "''") + "'");
                }
            }
            if (R_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("R_amplitude='" + R_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",R_amplitude='" + R_amplitude.Replace("'", "''") + "'");
                }
            }
            if (S_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("S_amplitude='" + S_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",S_amplitude='" + S_amplitude.Replace("'", "''") + "'");
                }
            }
            if (J_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("J_amplitude='" + J_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",J_amplitude='" + J_amplitude.Replace("'", "''") + "'");
                }
            }
            if (ST20_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("ST20_amplitude='" + ST20_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",ST20_amplitude='" + ST20_amplitude.Replace("'", "''") + "'");
                }
            }
            if (ST40_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("ST40_amplitude='" + ST40_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",ST40_amplitude='" + ST40_amplitude.Replace("'", "''") + "'");
                }
            }
            if (ST60_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("ST60_amplitude='" + ST60_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",ST60_amplitude='" + ST60_amplitude.Replace("'", "''") + "'");
                }
            }
            if (ST80_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("ST80_amplitude='" + ST80_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",ST80_amplitude='" + ST80_amplitude.Replace("'", "''") + "'");
                }
            }
            if (T_amplitude != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("T_amplitude='" + T_amplitude.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",T_amplitude='" + T_amplitude.Replace("'", "''") + "'");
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
            // wave_code, record_line and lead_code are never placed in SET. They only select the
            // row.
            sqlstr.Append(" where ");
            sqlstr.Append("wave_code='" + wave_code.Replace("'", "''") + "'");
            sqlstr.Append(" and ");
            sqlstr.Append("record_line=" + record_line.Replace("'", "''") + " ");
            sqlstr.Append(" and ");
            sqlstr.Append("lead_code='" + lead_code.Replace("'", "''") + "'");
            return sqlstr.ToString();
        }

////////////////////////////////////////////////////////////////////// test_search 
 public static string test_search(string wave_code, string lead_code, string search_type,string record_line)
        {
            StringBuilder sbCMD = new StringBuilder();
            // Besides every column, the result holds sequence twice more, the second time under
            // the alias lead12v.
            sbCMD.Append(" select *  ,sequence " + " ,sequence as lead12v " + " from aid01_test_transformation ");
            // Digital keeps record_line 0, Analog keeps record_line above 0, and any other value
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
            // These filters start with "and", so they rely on the switch having opened a WHERE.
            // With a search_type other than Digital or Analog, the switch opens an always-true
            // WHERE.
            if (wave_code != "")
            {
                // Only "" skips this filter. A null passes the != "" test, and ?? turns it into
                // "", so a null adds wave_code=''.
                sbCMD.Append(" and wave_code='" + (wave_code ?? "").Replace("'", "''") + "' ");
            }
            if (lead_code != "")
            {
                sbCMD.Append(" and lead_code='" + (lead_code ?? "").Replace("'", "''") + "' ");
            }
            if (record_line != "")
            {
                int record_line_number;
                // record_line is applied only if it parses as an int. Non-numeric text is dropped,
                // and the parsed number is what gets formatted into the SQL.
                if (int.TryParse(record_line, out record_line_number))
                {
                    sbCMD.Append(" and record_line=" + record_line_number.ToString() + " ");
                }
            }
            // Rows of wave CAL50000 are left out unless NeedTestCAL50000 is set.
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sbCMD.Append(" and wave_code<>'CAL50000' "); 
            }
            sbCMD.Append(" order by wave_code,lead_code,record_line ");
            return sbCMD.ToString();
        }
      
        /////////////////////////////////////////////////////////////////// major_db_transfer_to_second 
        public static string major_db_transfer_to_second()
        {
            // Returns the result of DB_doCommandS, or an error text if a source table is empty or
            // a lookup does not match exactly one row. Every early return happens before the batch
            // runs, so in that case nothing is deleted or inserted.
            System.Collections.ArrayList sqlstrs = new System.Collections.ArrayList();
            string sqlstr = "";

            DataView dv_db_main_db_wave_code;
            DataView dv_db_main_db_lead_code;
            DataView dv_db_main_db_aid01_test;
            DataView dv_db_main_db_amplitude_code;

            ////////////////////////////// 
            dv_db_main_db_wave_code = DBfunc.db_getDV("  select * from wave_code order by sequence ");
            dv_db_main_db_lead_code = DBfunc.db_getDV(" select * from lead_code order by lead_name ");
            dv_db_main_db_aid01_test = DBfunc.db_getDV(" select * from aid01_test ");
            dv_db_main_db_amplitude_code = DBfunc.db_getDV(" select * from amplitude_code order by sequence ");

            // All four source views must hold at least one row before anything is built.
            if (dv_db_main_db_wave_code.Count <= 0)
            {
                return "system error code=56390";
            }
            else
            {

            }
            if (dv_db_main_db_lead_code.Count <= 0)
            {
                return "system error code=84901";
            }
            else
            {

            }
            if (dv_db_main_db_aid01_test.Count <= 0)
            {
                return "system error code=93727";
            }
            else
            {

            }
            ////////////////////////////////////////////// 
            if (dv_db_main_db_amplitude_code.Count <= 0)
            {
                return "system error code=8434334";
            }
            else
            {

            }

            // The view is ordered by sequence, so index i12 walks the waves in that order.
            dv_db_main_db_wave_code.Sort = " sequence asc "; 
            ////////////////////////////////////////////// 
            sqlstr = " delete from aid01_test_transformation ";
            sqlstrs.Add(sqlstr); 
            ////////////////////////// 
            string resnoid = "";
            for (int i12 = 0; i12 < dv_db_main_db_wave_code.Count; i12++)
            {
                for (int i21 = 0; i21 <= 5; i21++)
                {
                    string wave_code = DBfunc.DBNull_str(dv_db_main_db_wave_code[i12]["wave_code"], "");
                    string record_line = i21.ToString();

                    string lead_code = "";
                    string lead_name = "";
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

                    // Leads 1 through 12 each produce one insert.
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
                        // Each amplitude_code row is taken in sequence order. Its position i22,
                        // not its code value, chooses the target: 0 P1, 1 P2, 2 Q, 3 R, 4 S, 5
                        // ST20, 6 ST40, 7 ST60, 8 ST80, 9 T. Positions past 9 are read but not
                        // stored.
                        for (int i22 = 0; i22 < dv_db_main_db_amplitude_code.Count; i22++)
                        {
                            // The lead number is zero-padded to two digits: 3 gives "lead03v" and
                            // 11 gives "lead11v". The same text is the lead_code value and the
                            // name of the aid01_test column read below.
                            if (i1 < 10)
                            {
                                lead_code = "lead0" + i1.ToString() + "v";
                            }
                            else
                            {
                                lead_code = "lead" + i1.ToString() + "v";
                            }
                            //////////////////////////////////////////////////// 
                            dv_db_main_db_lead_code.RowFilter = " lead_code='" + lead_code + "' ";
                            if (dv_db_main_db_lead_code.Count != 1)
                            {
                                return "system error code=2581217";
                            }
                            else
                            {
                                lead_name = DBfunc.DBNull_str(dv_db_main_db_lead_code[0]["lead_name"], "");
                            }
                            //////////////////////////////////////////////////// 
                            dv_db_main_db_aid01_test.RowFilter = " wave_code='" + DBfunc.DBNull_str(dv_db_main_db_wave_code[i12]["wave_code"], "") + "' " +
                                                                 " and record_line=" + i21.ToString() +
                                                                 " and amplitude_code='" + DBfunc.DBNull_str(dv_db_main_db_amplitude_code[i22]["amplitude_code"], "") + "' ";

                            if (dv_db_main_db_aid01_test.Count != 1)
                            {
                                return "system error code=633217";
                            }
                            if (i22 == (0))
                            {
                                // The value comes from the column whose name is the current lead
                                // code in the matched row.
                                P1_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (1))
                            {
                                P2_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (2))
                            {
                                Q_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (3))
                            {
                                R_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (4))
                            {
                                S_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (5))
                            {
                                ST20_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (6))
                            {
                                ST40_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (7))
                            {
                                ST60_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (8))
                            {
                                ST80_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }
                            if (i22 == (9))
                            {
                                T_amplitude = DBfunc.DBNull_str(dv_db_main_db_aid01_test[0][lead_code], "");
                            }

                        }
                        // sequence takes the same value as aid.
                        string sequence = resnoid;
                        sqlstr = db_aid01_test_transformation.add(resnoid, wave_code, record_line, lead_code, lead_name,
                                                          P1_amplitude, P2_amplitude, Q_amplitude, R_amplitude, S_amplitude, J_amplitude,
                                                                    ST20_amplitude, ST40_amplitude, ST60_amplitude, ST80_amplitude, T_amplitude, sequence);
                        sqlstrs.Add(sqlstr);
                    }
                }
            }
            // The delete and every insert run in one DB_doCommandS call, whose result is returned
            // as it is.
            return DBfunc.DB_doCommandS((string[])sqlstrs.ToArray(typeof(string))); 
        }


///////////////////////////////////////////////////////////// 
 
    }
}
