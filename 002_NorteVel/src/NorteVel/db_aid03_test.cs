/*
 * Builds SQL statement text for the aid03_test table. add returns a full INSERT. update changes
 * the row keyed by CSE_code and record_line, setting only the arguments that differ from
 * general.eJetMicro_SystemVariable_null_string(). test_search returns a SELECT of rows whose
 * record_line is 0, ordered by sequence. The four *_ms_input columns are written as quoted text,
 * while aid, record_line and sequence go through sql_number.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace NorteVel
{
    class db_aid03_test
    {
        /// <summary>
        /// Numeric text per invariant-culture decimal parsing passes through unchanged, "null" in
        /// any case becomes NULL, and anything else is quoted with single quotes doubled. A null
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
        /// The *_ms_input values are quoted even when they hold numbers, so "80" is stored as '80'.
        /// </summary>
        public static string add(string aid, string CSE_code, string record_line, string PD_ms_input, string PRI_ms_input, string QRSD_ms_input, string QT_ms_input, string sequence)
        {
            return "INSERT INTO aid03_test (aid,CSE_code,record_line,PD_ms_input,PRI_ms_input,QRSD_ms_input,QT_ms_input,sequence) VALUES ( " + sql_number(aid) + " ,'" + CSE_code.Replace("'", "''") + "', " + sql_number(record_line) + " ,'" + PD_ms_input.Replace("'", "''") + "','" + PRI_ms_input.Replace("'", "''") + "','" + QRSD_ms_input.Replace("'", "''") + "','" + QT_ms_input.Replace("'", "''") + "', " + sql_number(sequence) + " )";




        }


        /// <summary>
        /// CSE_code and record_line only choose the row and are never assigned. Of the six optional
        /// columns, the first one written has no comma and each later one is prefixed with one.
        /// </summary>
        public static string update(string aid, string CSE_code, string record_line, string PD_ms_input, string PRI_ms_input, string QRSD_ms_input, string QT_ms_input, string sequence)
        {
            StringBuilder sql_string = new StringBuilder();
            Boolean StringBuilderDeal = false;

            sql_string.Append("update aid03_test set ");

            if (aid != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("aid=" + sql_number(aid) + " "); StringBuilderDeal = true; } else { sql_string.Append(",aid=" + sql_number(aid) + " "); } }

            if (PD_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("PD_ms_input='" + PD_ms_input.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",PD_ms_input='" + PD_ms_input.Replace("'", "''") + "'"); } }

            if (PRI_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("PRI_ms_input='" + PRI_ms_input.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",PRI_ms_input='" + PRI_ms_input.Replace("'", "''") + "'"); } }

            if (QRSD_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("QRSD_ms_input='" + QRSD_ms_input.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",QRSD_ms_input='" + QRSD_ms_input.Replace("'", "''") + "'"); } }

            if (QT_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("QT_ms_input='" + QT_ms_input.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",QT_ms_input='" + QT_ms_input.Replace("'", "''") + "'"); } }

            if (sequence != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("sequence=" + sql_number(sequence) + " "); StringBuilderDeal = true; } else { sql_string.Append(",sequence=" + sql_number(sequence) + " "); } }


            sql_string.Append(" where ");
            sql_string.Append("CSE_code='" + CSE_code.Replace("'", "''") + "'");

            sql_string.Append(" and ");
            sql_string.Append("record_line=" + sql_number(record_line) + " ");


            return sql_string.ToString();

        }

        /// <summary>
        /// The record_line=0 condition is always applied, so rows with any other record_line are
        /// never returned.
        /// </summary>
        public static string test_search(string CSE_code)
        {
            StringBuilder sql_string = new StringBuilder();

            sql_string.Append(" select * from aid03_test where record_line=0 ");

            // An empty CSE_code drops the code filter and returns every record_line-0 row. Any
            // non-empty value, including whitespace, is matched exactly.
            if (CSE_code != "")
            {
                sql_string.Append(" and CSE_code='" + CSE_code.Replace("'", "''") + "' ");
            }

            sql_string.Append(" order by sequence ");



            return sql_string.ToString();

        }

    }
}
