/*
 * Builds SQL INSERT and UPDATE statement text for the aid04_test_result_line table from string
 * inputs, without running them. Text columns are wrapped in single quotes with embedded quotes
 * doubled. aid and sequence pass through sql_number, which emits them bare when they parse as a
 * decimal and quoted otherwise. update writes only the columns whose value differs from the value
 * returned by general.eJetMicro_SystemVariable_null_string, and it selects rows by CSE_code and
 * noise_code.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace NorteVel
{
    class db_aid04_test_result_line
    {
        /// <summary>
        /// Returns the input unchanged when it parses as an invariant-culture decimal with optional
        /// surrounding spaces, a sign and a point. Example: " -3.5 " is returned with its spaces
        /// intact. "1e3" and "1,000" fail because exponents and thousands separators are not
        /// allowed, so they become '1e3' and '1,000'. A null input becomes ''.
        /// </summary>
        private static string sql_number(string value)
        {
            decimal parsed;
            NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
            if (value != null && decimal.TryParse(value, styles, CultureInfo.InvariantCulture, out parsed))
            {
                return value;
            }
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
        /// <summary>
        /// Column order in the VALUES list must match the column list. Only aid and sequence may
        /// appear unquoted; the other six values are always quoted text, even when they are
        /// numeric.
        /// </summary>
        public static string add(string aid, string CSE_code, string noise_code, string noise_name, string PD_ms_input, string QRSD_ms_input, string QT_ms_input, string sequence)
        {
            //return normal query
            return "INSERT INTO aid04_test_result_line (aid,CSE_code,noise_code,noise_name,PD_ms_input,QRSD_ms_input,QT_ms_input,sequence) VALUES ( " + sql_number(aid) + " ,'" + CSE_code.Replace("'", "''") + "','" + noise_code.Replace("'", "''") + "','" + noise_name.Replace("'", "''") + "','" + PD_ms_input.Replace("'", "''") + "','" + QRSD_ms_input.Replace("'", "''") + "','" + QT_ms_input.Replace("'", "''") + "', " + sql_number(sequence) + " )";
            
        }
        public static string update(string aid, string CSE_code, string noise_code, string noise_name, string PD_ms_input, string QRSD_ms_input, string QT_ms_input, string sequence)
        {
            System.Text.StringBuilder SB = new System.Text.StringBuilder();
            // Records whether a column has been written yet, so that each later column is prefixed
            // with a comma.
            Boolean if_added_col = false;
            SB.Append(" update aid04_test_result_line  set ");
            if (aid != NorteVel.general.eJetMicro_SystemVariable_null_string())
            {
                if (if_added_col == false)
                {
                    SB.Append(" aid=" + sql_number(aid) + " ");
                    if_added_col = true;
                }
                else
                {
                    SB.Append(",aid=" + sql_number(aid) + " ");
                }
            }
            // CSE_code and noise_code are never assigned here; they only identify the target rows
            // in the WHERE clause.
            if (noise_name != NorteVel.general.eJetMicro_SystemVariable_null_string())
            {
                if (if_added_col == false)
                {
                    SB.Append("noise_name='" + noise_name.Replace("'", "''") + "'");
                    if_added_col = true;
                }
                else
                {
                    SB.Append(",noise_name='" + noise_name.Replace("'", "''") + "'");
                }
            }
            if (PD_ms_input != NorteVel.general.eJetMicro_SystemVariable_null_string())
            {
                if (if_added_col == false)
                {
                    SB.Append("PD_ms_input='" + PD_ms_input.Replace("'", "''") + "'");
                    if_added_col = true;
                }
                else
                {
                    SB.Append(",PD_ms_input='" + PD_ms_input.Replace("'", "''") + "'");
                }
            }
            if (QRSD_ms_input != NorteVel.general.eJetMicro_SystemVariable_null_string())
            {
                if (if_added_col == false)
                {
                    SB.Append("QRSD_ms_input='" + QRSD_ms_input.Replace("'", "''") + "'");
                    if_added_col = true;
                }
                else
                {
                    SB.Append(",QRSD_ms_input='" + QRSD_ms_input.Replace("'", "''") + "'");
                }
            }
            if (QT_ms_input != NorteVel.general.eJetMicro_SystemVariable_null_string())
            {
                if (if_added_col == false)
                {
                    SB.Append("QT_ms_input='" + QT_ms_input.Replace("'", "''") + "'");
                    if_added_col = true;
                }
                else
                {
                    SB.Append(",QT_ms_input='" + QT_ms_input.Replace("'", "''") + "'");
                }
            }
            // Example: with only PD_ms_input "120" and sequence "5" supplied, the result is "
            // update aid04_test_result_line  set PD_ms_input='120',sequence=5  where
            // CSE_code='CSE001' and noise_code='N1'".
            if (sequence != NorteVel.general.eJetMicro_SystemVariable_null_string())
            {
                if (if_added_col == false)
                {
                    SB.Append("sequence=" + sql_number(sequence) + " ");
                    if_added_col = true;
                }
                else
                {
                    SB.Append(",sequence=" + sql_number(sequence) + " ");
                }
            }
            // Every row matching both keys is updated. Both keys are always written, with quotes
            // doubled, whatever their value.
            SB.Append(" where ");
            SB.Append("CSE_code='" + CSE_code.Replace("'", "''") + "'");
            SB.Append(" and ");
            SB.Append("noise_code='" + noise_code.Replace("'", "''") + "'");
            //return final update string
            return SB.ToString();
        }
    }
}
