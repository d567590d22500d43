/*
 * Builds SQL text for the aid04_test_result_line table; nothing here opens a connection or runs
 * the statement. add returns an INSERT covering all eight columns. update returns an UPDATE that
 * sets only the columns whose argument differs from
 * general.eJetMicro_SystemVariable_null_string(), and it selects rows by CSE_code and noise_code.
 * Text values are quoted with each single quote doubled. aid and sequence go through
 * numeric_literal and are written unquoted.
 */
using evteRio;
using evteRio.Util;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MECG{
     class db_aid04_test_result_line
     {
        public static string add(string aid,string CSE_code,string noise_code,string noise_name,string PD_ms_input,string QRSD_ms_input,string QT_ms_input,string sequence){
 
            // The column order in VALUES must match the column list. A quote inside text, such as
            // O'N, is written as 'O''N'.
            string sql = "INSERT INTO aid04_test_result_line (aid,CSE_code,noise_code,noise_name,PD_ms_input,QRSD_ms_input,QT_ms_input,sequence) VALUES ( "
                            + numeric_literal(aid) + " "
                     + ",'" + CSE_code.Replace("'","''") + "'"
                     + ",'" + noise_code.Replace("'","''") + "'"
                     + ",'" + noise_name.Replace("'","''") + "'"
                     + ",'" + PD_ms_input.Replace("'","''") + "'"
                     + ",'" + QRSD_ms_input.Replace("'","''") + "'"
                     + ",'" + QT_ms_input.Replace("'","''") + "'"
                     + ", " + numeric_literal(sequence)
                     + " )";
            return sql;
        }

        /// <summary>
        /// Parses with NumberStyles.Float and the invariant culture, so a sign, a decimal point and
        /// an exponent are accepted, but thousands separators are not. Example: " 1e3 " becomes
        /// "1000", and "12.50" stays "12.50" because decimal keeps its scale. Non-numeric text
        /// throws FormatException, and a null value fails at Trim.
        /// </summary>
        private static string numeric_literal(string value)
        {
            return decimal.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }


        public static string update(string aid,string CSE_code,string noise_code,string noise_name,string PD_ms_input,string QRSD_ms_input,string QT_ms_input,string sequence){
            
            StringBuilder sqlbd = new StringBuilder();
            // if_started records whether a column has been written yet, so that every later column
            // gets a leading comma and the first does not.
            bool if_started = false;
            sqlbd.Append(" update aid04_test_result_line "
                                + " set ");
            // Each line skips its column when the argument equals the sentinel from
            // general.eJetMicro_SystemVariable_null_string(). Example: aid "5", noise_name set to
            // the sentinel and PD "40" give " aid=5 ,PD_ms_input='40'".
            if (aid != general.eJetMicro_SystemVariable_null_string()) { if (!if_started) { sqlbd.Append(" aid=" + numeric_literal(aid) + " ") ; if_started = true; } else { sqlbd.Append(",aid=" + numeric_literal(aid) + " "); } }
            if (noise_name != general.eJetMicro_SystemVariable_null_string()) { if (!if_started) { sqlbd.Append("noise_name='" + (noise_name).Replace("'", "''") + "'"); if_started = true; } else { sqlbd.Append(",noise_name='" + (noise_name).Replace("'", "''") + "'"); } }
            if (PD_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (!if_started) { sqlbd.Append("PD_ms_input='" + (PD_ms_input).Replace("'", "''") + "'"); if_started = true; } else { sqlbd.Append(",PD_ms_input='" + (PD_ms_input).Replace("'", "''") + "'"); } }
            if (QRSD_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (!if_started) { sqlbd.Append("QRSD_ms_input='" + (QRSD_ms_input).Replace("'", "''") + "'"); if_started = true; } else { sqlbd.Append(",QRSD_ms_input='" + (QRSD_ms_input).Replace("'", "''") + "'"); } }
            if (QT_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (!if_started) { sqlbd.Append("QT_ms_input='" + (QT_ms_input).Replace("'", "''") + "'"); if_started = true; } else { sqlbd.Append(",QT_ms_input='" + (QT_ms_input).Replace("'", "''") + "'"); } }

            if (sequence != general.eJetMicro_SystemVariable_null_string()) { if (!if_started) { sqlbd.Append("sequence=" + numeric_literal(sequence) + " ") ; if_started = true; } else { sqlbd.Append(",sequence=" + numeric_literal(sequence) + " "); } }
            
            
            // CSE_code and noise_code are never updated, only matched. Every row with that pair
            // receives the same new values.
            sqlbd.Append(" where ");
            sqlbd.Append("CSE_code='" + (CSE_code).Replace("'","''") + "'"); 
            sqlbd.Append(" and ");
            sqlbd.Append("noise_code='" + (noise_code).Replace("'","''") + "'");   
            return sqlbd.ToString();
        }

     }
}
