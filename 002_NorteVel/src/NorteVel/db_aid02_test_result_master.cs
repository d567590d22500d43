/*
 * Builds SQL statement text for the aid02_test_result_master table and returns it without touching
 * a database. add produces a complete INSERT with values for all fifteen columns. update produces
 * an UPDATE for the row keyed by duration_code and record_line, setting only the columns whose
 * arguments differ from general.eJetMicro_SystemVariable_null_string(). Both methods send numeric
 * columns through sql_number. They put duration_code, test_result and test_result_desccription in
 * single quotes, with embedded quotes doubled.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace NorteVel
{
    class db_aid02_test_result_master
    {
        /// <summary>
        /// Turns a string into a SQL literal. If decimal.TryParse with NumberStyles.Float and the
        /// invariant culture accepts it, the text is returned unchanged, so "12", "-0.5" and "1e3"
        /// go in bare, with any surrounding whitespace kept. Otherwise, a value that trims to
        /// "null" in any letter case becomes NULL. Anything else, such as "1,5" or "abc", is quoted
        /// as '1,5' with single quotes doubled, because Float does not allow thousands separators.
        /// A null argument fails the parse and then throws at Trim.
        /// </summary>
        private static string sql_number(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) { return value; }
            if (string.Equals(value.Trim(), "null", StringComparison.OrdinalIgnoreCase)) { return "NULL"; }
            return "'" + value.Replace("'", "''") + "'";
        }
        /// <summary>
        /// Builds one INSERT whose VALUES list must match the column list position by position. The
        /// three text columns are always quoted, so "null" passed for test_result is stored as the
        /// text null and not as SQL NULL. No argument may be null, since each one reaches Trim or
        /// Replace.
        /// </summary>
        public static string add(string aid, string duration_code, string record_line, string test_result, string test_result_desccription, string total_should_tested_records, string total_tested_valid_records, string excluded_records, string excluded_records_standard, string remaining_untested_records, string sequence, string standard_Mean, string standard_STD, string result_Mean, string result_STD)
        {
            return "INSERT INTO aid02_test_result_master (aid,duration_code,record_line,test_result,test_result_desccription,total_should_tested_records,total_tested_valid_records,excluded_records,excluded_records_standard,remaining_untested_records,sequence,standard_Mean,standard_STD,result_Mean,result_STD) VALUES ( " + sql_number(aid) + " ,'" + duration_code.Replace("'", "''") + "', " + sql_number(record_line) + " ,'" + test_result.Replace("'", "''") + "','" + test_result_desccription.Replace("'", "''") + "', " + sql_number(total_should_tested_records) + " , " + sql_number(total_tested_valid_records) + " , " + sql_number(excluded_records) + " , " + sql_number(excluded_records_standard) + " , " + sql_number(remaining_untested_records) + " , " + sql_number(sequence) + " , " + sql_number(standard_Mean) + " , " + sql_number(standard_STD) + " , " + sql_number(result_Mean) + " , " + sql_number(result_STD) + " )";


        }

        /// <summary>
        /// duration_code and record_line never appear in the SET list; they only select the row.
        /// Each of the other thirteen columns is written only when its argument differs from the
        /// marker value.
        /// </summary>
        public static string update(string aid, string duration_code, string record_line, string test_result, string test_result_desccription, string total_should_tested_records, string total_tested_valid_records, string excluded_records, string excluded_records_standard, string remaining_untested_records, string sequence, string standard_Mean, string standard_STD, string result_Mean, string result_STD)
        {

            StringBuilder sql_string = new StringBuilder();
            // Holds false until the first assignment is written. The first assignment goes in bare
            // and every later one gets a leading comma. If all thirteen arguments equal the
            // marker, nothing is written between "set " and " where ".
            Boolean StringBuilderDeal = false;

            sql_string.Append("update aid02_test_result_master set ");

            // Worked example: aid "5", test_result "O'K", all other optional arguments equal to
            // the marker, duration_code "D1" and record_line "3". The result is: update
            // aid02_test_result_master set aid=5 ,test_result='O''K' where duration_code='D1' and
            // record_line=3
            if (aid != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("aid=" + sql_number(aid) + " "); StringBuilderDeal = true; } else { sql_string.Append(",aid=" + sql_number(aid) + " "); } }

            if (test_result != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("test_result='" + test_result.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",test_result='" + test_result.Replace("'", "''") + "'"); } }

            if (test_result_desccription != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("test_result_desccription='" + test_result_desccription.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",test_result_desccription='" + test_result_desccription.Replace("'", "''") + "'"); } }

            if (total_should_tested_records != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("total_should_tested_records=" + sql_number(total_should_tested_records) + " "); StringBuilderDeal = true; } else { sql_string.Append(",total_should_tested_records=" + sql_number(total_should_tested_records) + " "); } }

            if (total_tested_valid_records != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("total_tested_valid_records=" + sql_number(total_tested_valid_records) + " "); StringBuilderDeal = true; } else { sql_string.Append(",total_tested_valid_records=" + sql_number(total_tested_valid_records) + " "); } }

            if (excluded_records != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("excluded_records=" + sql_number(excluded_records) + " "); StringBuilderDeal = true; } else { sql_string.Append(",excluded_records=" + sql_number(excluded_records) + " "); } }

            if (excluded_records_standard != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("excluded_records_standard=" + sql_number(excluded_records_standard) + " "); StringBuilderDeal = true; } else { sql_string.Append(",excluded_records_standard=" + sql_number(excluded_records_standard) + " "); } }

            if (remaining_untested_records != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("remaining_untested_records=" + sql_number(remaining_untested_records) + " "); StringBuilderDeal = true; } else { sql_string.Append(",remaining_untested_records=" + sql_number(remaining_untested_records) + " "); } }

            if (sequence != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("sequence=" + sql_number(sequence) + " "); StringBuilderDeal = true; } else { sql_string.Append(",sequence=" + sql_number(sequence) + " "); } }

            if (standard_Mean != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("standard_Mean=" + sql_number(standard_Mean) + " "); StringBuilderDeal = true; } else { sql_string.Append(",standard_Mean=" + sql_number(standard_Mean) + " "); } }

            if (standard_STD != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("standard_STD=" + sql_number(standard_STD) + " "); StringBuilderDeal = true; } else { sql_string.Append(",standard_STD=" + sql_number(standard_STD) + " "); } }

            if (result_Mean != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("result_Mean=" + sql_number(result_Mean) + " "); StringBuilderDeal = true; } else { sql_string.Append(",result_Mean=" + sql_number(result_Mean) + " "); } }

            if (result_STD != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("result_STD=" + sql_number(result_STD) + " "); StringBuilderDeal = true; } else { sql_string.Append(",result_STD=" + sql_number(result_STD) + " "); } }



            // The key conditions are added unconditionally and are never compared with the marker,
            // so both keys need real values. record_line goes through sql_number, so "3" is
            // compared as a number and a non-numeric value as a quoted string.
            sql_string.Append(" where ");
            sql_string.Append("duration_code='" + duration_code.Replace("'", "''") + "'");

            sql_string.Append(" and ");
            sql_string.Append("record_line=" + sql_number(record_line) + " ");


            return sql_string.ToString();

        }
    }
}
