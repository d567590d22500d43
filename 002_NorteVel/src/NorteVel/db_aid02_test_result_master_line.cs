/*
 * Builds INSERT and UPDATE statement text for aid02_test_result_master_line and returns it as
 * strings. update locates a row by four keys: wave_code, duration_code, lead_code and record_line.
 * It sets only the optional columns whose arguments differ from
 * general.eJetMicro_SystemVariable_null_string(). Numeric columns go through sql_number.
 * wave_code, duration_code, testing_input_value, if_removed and sequence are always quoted text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace NorteVel
{
    class db_aid02_test_result_master_line
    {
        /// <summary>
        /// A value that parses as an invariant-culture decimal is returned unchanged, and one that
        /// trims to "null" in any case becomes NULL. Anything else is quoted with single quotes
        /// doubled, so "abc" becomes 'abc'. A null argument throws at Trim.
        /// </summary>
        private static string sql_number(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) { return value; }
            if (string.Equals(value.Trim(), "null", StringComparison.OrdinalIgnoreCase)) { return "NULL"; }
            return "'" + value.Replace("'", "''") + "'";
        }
        /// <summary>
        /// The twelve values must stay in the same order as the column list. sequence is quoted
        /// here, so "7" becomes '7' rather than the bare 7 that sql_number would give.
        /// </summary>
        public static string add(string aid, string wave_code, string duration_code, string lead_code, string record_line, string testing_input_value, string if_removed, string sequence, string if_entered_valid, string compare_standard_value, string result_difference, string result_difference_absolute)
        {
            return "INSERT INTO aid02_test_result_master_line (aid,wave_code,duration_code,lead_code,record_line,testing_input_value,if_removed,sequence,if_entered_valid,compare_standard_value,result_difference,result_difference_absolute) VALUES ( " + sql_number(aid) + " ,'" + wave_code.Replace("'", "''") + "','" + duration_code.Replace("'", "''") + "', " + sql_number(lead_code) + " , " + sql_number(record_line) + " ,'" + testing_input_value.Replace("'", "''") + "','" + if_removed.Replace("'", "''") + "','" + sequence.Replace("'", "''") + "', " + sql_number(if_entered_valid) + " , " + sql_number(compare_standard_value) + " , " + sql_number(result_difference) + " , " + sql_number(result_difference_absolute) + " )";




        }


        /// <summary>
        /// Only the eight non-key columns can be assigned. The first one written goes in bare and
        /// later ones take a leading comma, tracked by StringBuilderDeal. Arguments equal to the
        /// marker are skipped.
        /// </summary>
        public static string update(string aid, string wave_code, string duration_code, string lead_code, string record_line, string testing_input_value, string if_removed, string sequence, string if_entered_valid, string compare_standard_value, string result_difference, string result_difference_absolute)
        {
            StringBuilder sql_string = new StringBuilder();
            Boolean StringBuilderDeal = false;

            sql_string.Append("update aid02_test_result_master_line set ");

            if (aid != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("aid=" + sql_number(aid) + " "); StringBuilderDeal = true; } else { sql_string.Append(",aid=" + sql_number(aid) + " "); } }

            if (testing_input_value != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("testing_input_value='" + testing_input_value.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",testing_input_value='" + testing_input_value.Replace("'", "''") + "'"); } }

            if (if_removed != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("if_removed='" + if_removed.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",if_removed='" + if_removed.Replace("'", "''") + "'"); } }

            // sequence is written as quoted text here, so a "null" argument is stored as the
            // string null and not as NULL.
            if (sequence != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("sequence='" + sequence.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",sequence='" + sequence.Replace("'", "''") + "'"); } }

            if (if_entered_valid != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("if_entered_valid=" + sql_number(if_entered_valid) + " "); StringBuilderDeal = true; } else { sql_string.Append(",if_entered_valid=" + sql_number(if_entered_valid) + " "); } }

            if (compare_standard_value != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("compare_standard_value=" + sql_number(compare_standard_value) + " "); StringBuilderDeal = true; } else { sql_string.Append(",compare_standard_value=" + sql_number(compare_standard_value) + " "); } }

            if (result_difference != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("result_difference=" + sql_number(result_difference) + " "); StringBuilderDeal = true; } else { sql_string.Append(",result_difference=" + sql_number(result_difference) + " "); } }

            if (result_difference_absolute != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("result_difference_absolute=" + sql_number(result_difference_absolute) + " "); StringBuilderDeal = true; } else { sql_string.Append(",result_difference_absolute=" + sql_number(result_difference_absolute) + " "); } }


            // All four key conditions are joined with AND and added whatever their values, so a
            // row must match every one of them to be updated.
            sql_string.Append(" where ");
            sql_string.Append("wave_code='" + wave_code.Replace("'", "''") + "'");

            sql_string.Append(" and ");
            sql_string.Append("duration_code='" + duration_code.Replace("'", "''") + "'");

            sql_string.Append(" and ");
            sql_string.Append("lead_code=" + sql_number(lead_code) + " ");

            sql_string.Append(" and ");
            sql_string.Append("record_line=" + sql_number(record_line) + " ");


            return sql_string.ToString();

        }
    }
}
