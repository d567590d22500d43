/*
 * Builds INSERT and UPDATE statement text for aid03_test_result_master. It has no numeric
 * conversion: every value, numeric-looking or not, is wrapped in single quotes with embedded
 * quotes doubled. update changes every row whose duration_code matches. It assigns only the
 * columns whose arguments differ from general.eJetMicro_SystemVariable_null_string().
 */
using System;
using System.Linq;
using System.Text;

namespace NorteVel
{
    class db_aid03_test_result_master
    {
        /// <summary>
        /// All fourteen values are quoted text, so "12" goes in as '12' and "null" as the
        /// four-letter string 'null', never as SQL NULL. The VALUES list order must match the
        /// column list. No argument may be null, because Replace is called on each one.
        /// </summary>
        public static string add(string aid, string duration_code, string test_result, string test_result_desccription, string total_should_tested_records, string total_tested_valid_records, string excluded_records, string excluded_records_standard, string remaining_untested_records, string sequence, string standard_Mean, string standard_STD, string result_Mean, string result_STD)
        {
            return "INSERT INTO aid03_test_result_master (aid,duration_code,test_result,test_result_desccription,total_should_tested_records,total_tested_valid_records,excluded_records,excluded_records_standard,remaining_untested_records,sequence,standard_Mean,standard_STD,result_Mean,result_STD) VALUES ('" + aid.Replace("'", "''") + "','" + duration_code.Replace("'", "''") + "','" + test_result.Replace("'", "''") + "','" + test_result_desccription.Replace("'", "''") + "','" + total_should_tested_records.Replace("'", "''") + "','" + total_tested_valid_records.Replace("'", "''") + "','" + excluded_records.Replace("'", "''") + "','" + excluded_records_standard.Replace("'", "''") + "','" + remaining_untested_records.Replace("'", "''") + "','" + sequence.Replace("'", "''") + "','" + standard_Mean.Replace("'", "''") + "','" + standard_STD.Replace("'", "''") + "','" + result_Mean.Replace("'", "''") + "','" + result_STD.Replace("'", "''") + "')";

        }


        /// <summary>
        /// Thirteen columns are optional; duration_code is the only one that is never assigned.
        /// Arguments equal to the marker are left out of the SET list.
        /// </summary>
        public static string update(string aid, string duration_code, string test_result, string test_result_desccription, string total_should_tested_records, string total_tested_valid_records, string excluded_records, string excluded_records_standard, string remaining_untested_records, string sequence,string standard_Mean, string standard_STD, string result_Mean, string result_STD)
        {
            StringBuilder sql_string = new StringBuilder();
            // Stays false until the first assignment is written, so only later assignments get a
            // leading comma. If every optional argument equals the marker, nothing is written
            // between "set " and " where ".
            Boolean StringBuilderDeal = false;

            sql_string.Append("update aid03_test_result_master set ");

            // Worked example: aid "4", sequence "2", other optional arguments equal to the marker,
            // and duration_code "D1". The result is: update aid03_test_result_master set
            // aid='4',sequence='2' where duration_code='D1'
            if (aid != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("aid='" + aid.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",aid='" + aid.Replace("'", "''") + "'"); } }

            if (test_result != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("test_result='" + test_result.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",test_result='" + test_result.Replace("'", "''") + "'"); } }

            if (test_result_desccription != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("test_result_desccription='" + test_result_desccription.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",test_result_desccription='" + test_result_desccription.Replace("'", "''") + "'"); } }

            if (total_should_tested_records != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("total_should_tested_records='" + total_should_tested_records.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",total_should_tested_records='" + total_should_tested_records.Replace("'", "''") + "'"); } }

            if (total_tested_valid_records != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("total_tested_valid_records='" + total_tested_valid_records.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",total_tested_valid_records='" + total_tested_valid_records.Replace("'", "''") + "'"); } }

            if (excluded_records != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("excluded_records='" + excluded_records.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",excluded_records='" + excluded_records.Replace("'", "''") + "'"); } }

            if (excluded_records_standard != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("excluded_records_standard='" + excluded_records_standard.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",excluded_records_standard='" + excluded_records_standard.Replace("'", "''") + "'"); } }

            if (remaining_untested_records != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("remaining_untested_records='" + remaining_untested_records.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",remaining_untested_records='" + remaining_untested_records.Replace("'", "''") + "'"); } }

            if (sequence != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("sequence='" + sequence.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",sequence='" + sequence.Replace("'", "''") + "'"); } }

            if (standard_Mean != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("standard_Mean='" + standard_Mean.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",standard_Mean='" + standard_Mean.Replace("'", "''") + "'"); } }

            if (standard_STD != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("standard_STD='" + standard_STD.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",standard_STD='" + standard_STD.Replace("'", "''") + "'"); } }

            if (result_Mean != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("result_Mean='" + result_Mean.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",result_Mean='" + result_Mean.Replace("'", "''") + "'"); } }

            if (result_STD != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("result_STD='" + result_STD.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",result_STD='" + result_STD.Replace("'", "''") + "'"); } }

            // duration_code is the only condition, so every row sharing that code gets the same
            // assignments.
            sql_string.Append(" where ");
            sql_string.Append("duration_code='" + duration_code.Replace("'", "''") + "'");




            return sql_string.ToString();

        }
    }
}
