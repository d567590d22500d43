/*
 * Builds INSERT and UPDATE statement text for aid03_test_result_master_line. CSE_code and
 * duration_code are always quoted text and together form the key for update. Every other value
 * goes through sql_number, so numbers are written bare, "null" becomes NULL and other text is
 * quoted. update writes only the columns whose arguments differ from
 * general.eJetMicro_SystemVariable_null_string().
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace NorteVel
{
    class db_aid03_test_result_master_line
    {
        /// <summary>
        /// Invariant-culture decimal text is returned unchanged. A value that trims to "null" in
        /// any case becomes NULL. Anything else is quoted with single quotes doubled. A null
        /// argument throws at Trim.
        /// </summary>
        private static string sql_number(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) { return value; }
            if (string.Equals(value.Trim(), "null", StringComparison.OrdinalIgnoreCase)) { return "NULL"; }
            return "'" + value.Replace("'", "''") + "'";
        }
        /// <summary>
        /// testing_input_value and if_removed go through sql_number here, so "0.8" is written bare
        /// while "yes" becomes 'yes'. The VALUES order must follow the ten-column list.
        /// </summary>
        public static string add(string aid, string CSE_code, string duration_code, string testing_input_value, string if_removed, string sequence, string if_entered_valid, string compare_standard_value, string result_difference, string result_difference_absolute)
        {
            return "INSERT INTO aid03_test_result_master_line (aid,CSE_code,duration_code,testing_input_value,if_removed,sequence,if_entered_valid,compare_standard_value,result_difference,result_difference_absolute) VALUES ( " + sql_number(aid) + " ,'" + CSE_code.Replace("'", "''") + "','" + duration_code.Replace("'", "''") + "', " + sql_number(testing_input_value) + " , " + sql_number(if_removed) + " , " + sql_number(sequence) + " , " + sql_number(if_entered_valid) + " , " + sql_number(compare_standard_value) + " , " + sql_number(result_difference) + " , " + sql_number(result_difference_absolute) + " )";




        }


        /// <summary>
        /// Eight optional columns can be assigned, and the key pair is never changed.
        /// StringBuilderDeal makes only the second and later assignments start with a comma.
        /// </summary>
        public static string update(string aid, string CSE_code, string duration_code, string testing_input_value, string if_removed, string sequence, string if_entered_valid, string compare_standard_value, string result_difference, string result_difference_absolute)
        {
            StringBuilder sql_string = new StringBuilder();
            Boolean StringBuilderDeal = false;

            sql_string.Append("update aid03_test_result_master_line set ");

            if (aid != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("aid=" + sql_number(aid) + " "); StringBuilderDeal = true; } else { sql_string.Append(",aid=" + sql_number(aid) + " "); } }

            if (testing_input_value != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("testing_input_value=" + sql_number(testing_input_value) + " "); StringBuilderDeal = true; } else { sql_string.Append(",testing_input_value=" + sql_number(testing_input_value) + " "); } }

            if (if_removed != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("if_removed=" + sql_number(if_removed) + " "); StringBuilderDeal = true; } else { sql_string.Append(",if_removed=" + sql_number(if_removed) + " "); } }

            if (sequence != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("sequence=" + sql_number(sequence) + " "); StringBuilderDeal = true; } else { sql_string.Append(",sequence=" + sql_number(sequence) + " "); } }

            if (if_entered_valid != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("if_entered_valid=" + sql_number(if_entered_valid) + " "); StringBuilderDeal = true; } else { sql_string.Append(",if_entered_valid=" + sql_number(if_entered_valid) + " "); } }

            if (compare_standard_value != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("compare_standard_value=" + sql_number(compare_standard_value) + " "); StringBuilderDeal = true; } else { sql_string.Append(",compare_standard_value=" + sql_number(compare_standard_value) + " "); } }

            if (result_difference != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("result_difference=" + sql_number(result_difference) + " "); StringBuilderDeal = true; } else { sql_string.Append(",result_difference=" + sql_number(result_difference) + " "); } }

            if (result_difference_absolute != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("result_difference_absolute=" + sql_number(result_difference_absolute) + " "); StringBuilderDeal = true; } else { sql_string.Append(",result_difference_absolute=" + sql_number(result_difference_absolute) + " "); } }


            // Both keys are always added and joined with AND; any record_line is not part of the
            // match.
            sql_string.Append(" where ");
            sql_string.Append("CSE_code='" + CSE_code.Replace("'", "''") + "'");

            sql_string.Append(" and ");
            sql_string.Append("duration_code='" + duration_code.Replace("'", "''") + "'");




            return sql_string.ToString();

        }
    }
}
