/*
 * Builds SQL statement text for the aid04_test table. add returns a full INSERT. update changes
 * the row keyed by CSE_code, noise_code and record_line, assigning only the arguments that differ
 * from general.eJetMicro_SystemVariable_null_string(). test_search assembles a SELECT from a
 * search_type choice and optional filters and always orders by sequence. Text columns are quoted
 * with doubled quotes, and numeric ones go through sql_number.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace NorteVel
{
    class db_aid04_test
    {
        /// <summary>
        /// Numeric text passes through unchanged, "null" in any case becomes NULL, and anything
        /// else is quoted with single quotes doubled. A null argument throws at Trim.
        /// </summary>
        private static string sql_number(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) { return value; }
            if (string.Equals(value.Trim(), "null", StringComparison.OrdinalIgnoreCase)) { return "NULL"; }
            return "'" + value.Replace("'", "''") + "'";
        }
        /// <summary>
        /// noise_name and the three *_ms_input values are always quoted, even when numeric. The
        /// VALUES order must match the nine-column list.
        /// </summary>
        public static string add(string aid, string CSE_code, string noise_code, string record_line, string noise_name, string PD_ms_input, string QRSD_ms_input, string QT_ms_input, string sequence)
        {
            return "INSERT INTO aid04_test (aid,CSE_code,noise_code,record_line,noise_name,PD_ms_input,QRSD_ms_input,QT_ms_input,sequence) VALUES ( " + sql_number(aid) + " ,'" + CSE_code.Replace("'", "''") + "','" + noise_code.Replace("'", "''") + "', " + sql_number(record_line) + " ,'" + noise_name.Replace("'", "''") + "','" + PD_ms_input.Replace("'", "''") + "','" + QRSD_ms_input.Replace("'", "''") + "','" + QT_ms_input.Replace("'", "''") + "', " + sql_number(sequence) + " )";




        }

        /// <summary>
        /// The three key arguments only select the row. Of the six optional columns, the first one
        /// written has no comma and later ones have one.
        /// </summary>
        public static string update(string aid, string CSE_code, string noise_code, string record_line, string noise_name, string PD_ms_input, string QRSD_ms_input, string QT_ms_input, string sequence)
        {
            StringBuilder sql_string = new StringBuilder();
            Boolean StringBuilderDeal = false;

            sql_string.Append("update aid04_test set ");

            if (aid != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("aid=" + sql_number(aid) + " "); StringBuilderDeal = true; } else { sql_string.Append(",aid=" + sql_number(aid) + " "); } }

            if (noise_name != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("noise_name='" + noise_name.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",noise_name='" + noise_name.Replace("'", "''") + "'"); } }

            if (PD_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("PD_ms_input='" + PD_ms_input.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",PD_ms_input='" + PD_ms_input.Replace("'", "''") + "'"); } }

            if (QRSD_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("QRSD_ms_input='" + QRSD_ms_input.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",QRSD_ms_input='" + QRSD_ms_input.Replace("'", "''") + "'"); } }

            if (QT_ms_input != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("QT_ms_input='" + QT_ms_input.Replace("'", "''") + "'"); StringBuilderDeal = true; } else { sql_string.Append(",QT_ms_input='" + QT_ms_input.Replace("'", "''") + "'"); } }

            if (sequence != general.eJetMicro_SystemVariable_null_string()) { if (StringBuilderDeal == false) { sql_string.Append("sequence=" + sql_number(sequence) + " "); StringBuilderDeal = true; } else { sql_string.Append(",sequence=" + sql_number(sequence) + " "); } }


            sql_string.Append(" where ");
            sql_string.Append("CSE_code='" + CSE_code.Replace("'", "''") + "'");

            sql_string.Append(" and ");
            sql_string.Append("noise_code='" + noise_code.Replace("'", "''") + "'");

            sql_string.Append(" and ");
            sql_string.Append("record_line=" + sql_number(record_line) + " ");


            return sql_string.ToString();

        }

        /// <summary>
        /// Worked example: search_type "Analog", CSE_code "A1" and every other argument "". The
        /// result is: select * from aid04_test where record_line&gt;0 and CSE_code='A1' order by
        /// sequence
        /// </summary>
        public static string test_search(string CSE_code, string noise_code, string search_type, string record_line, string Noise_NotSelected)
        {
            StringBuilder sql_string = new StringBuilder();


            sql_string.Append(" select * from aid04_test ");


            // Any other search_type adds an always-true WHERE, so each filter below can follow
            // with " and ".
            switch (search_type)
            {
                // The case labels are matched exactly and case-sensitively, so "digital" or a null
                // search_type falls to the default branch.
                case "Digital":
                    sql_string.Append(" where record_line=0 ");
                    break;

                case "Analog":
                    sql_string.Append(" where record_line>0 ");
                    break;

                default:
                    sql_string.Append(" where 1=1 ");
                    break;
            }


           if (CSE_code != "")
            {
                sql_string.Append(" and CSE_code='" + CSE_code.Replace("'", "''") + "' ");
            }

            if (noise_code != "")
            {
                sql_string.Append(" and noise_code='" + noise_code.Replace("'", "''") + "' ");
            }

            // A non-empty record_line goes through sql_number, so "2" gives record_line=2, and
            // combining it with "Digital" requires both record_line=0 and the given value.
            if (record_line != "")
            {
                sql_string.Append(" and record_line=" + sql_number(record_line) + " ");
            }

            // Excludes exactly one noise code. Together with a noise_code filter, both conditions
            // apply.
            if (Noise_NotSelected != "")
            {
                sql_string.Append(" and noise_code <> '" + Noise_NotSelected.Replace("'", "''") + "' ");
            }

            sql_string.Append(" order by sequence ");



            return sql_string.ToString();

        }

    }
}
