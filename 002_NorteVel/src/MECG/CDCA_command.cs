/*
 * Builds SQL command text for five test tables by joining strings, and returns that text for
 * callers to run. Only getdv_all runs a query itself, through DBfunc.db_getDV. Text values are
 * wrapped in single quotes with each embedded quote doubled. Values written without quotes first
 * pass a per-class NumberLiteral check, which throws ArgumentException on non-numeric input.
 * Update builders write only the columns whose argument differs from
 * general.eJetMicro_SystemVariable_null_string(), then always add a WHERE on fixed key columns.
 * Search builders open with a record_line filter chosen by search type, add optional and-filters,
 * can drop the CAL50000 wave code, and end with a fixed sort.
 */
using System;
using System.Text;
using System.Globalization;
using evteRio;

namespace MECG
{
    /// <summary>
    /// Static builders of INSERT, UPDATE and SELECT text for aid01_test; none of them touches the
    /// database. A row is identified by wave_code, record_line and amplitude_code together, and
    /// update matches on exactly those three columns.
    /// </summary>
    internal class db_aid01_test
    {
        /// <summary>
        /// Guards every value that goes into SQL without quotes. The text must parse as a decimal
        /// under the invariant culture with NumberStyles.Float, which allows surrounding white
        /// space, a leading sign, a decimal point and an exponent; otherwise ArgumentException is
        /// thrown and the caller gets no SQL. A null value also fails TryParse and throws. "1,000"
        /// fails because thousands separators are not in the Float style.
        /// </summary>
        private static string NumberLiteral(string value)
        {
            decimal parsed;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("Value is not a number: " + value);
            }
            // The caller's own text is returned, not the parsed decimal, so "1e3" reaches the SQL
            // as 1e3 and " 7 " keeps its spaces.
            return value;
        }

        /// <summary>
        /// Writes one INSERT covering all 18 columns, with values in the same order as the column
        /// list. aid, record_line and sequence pass through NumberLiteral and are written bare. The
        /// other 15 values are quoted, with each ' doubled, so O'Neil becomes 'O''Neil'. A null
        /// string argument makes Replace throw NullReferenceException; a non-numeric aid,
        /// record_line or sequence throws ArgumentException.
        /// </summary>
        public static string add(string aid, string wave_code, string record_line, string amplitude_code, string amplitude_type_name, string lead01v, string lead02v, string lead03v, string lead04v, string lead05v, string lead06v, string lead07v, string lead08v, string lead09v, string lead10v, string lead11v, string lead12v, string sequence)
        {
            // Example: aid "3", wave_code "W1", record_line "0" and sequence "2" give VALUES ( 3
            // ,'W1',0 ,... ,2 ). The spaces around the bare numbers do not change the SQL.
            string sql = "INSERT INTO aid01_test (aid,wave_code,record_line,amplitude_code,amplitude_type_name," +
            "lead01v,lead02v,lead03v,lead04v,lead05v,lead06v,lead07v,lead08v,lead09v,lead10v,lead11v,lead12v,sequence) VALUES (" +
            " " + NumberLiteral(aid) + " " +
            ",'" + wave_code.Replace("'", "''") + "'" +
            "," + NumberLiteral(record_line) + " " +
            ",'" + amplitude_code.Replace("'", "''") + "'" +
            ",'" + amplitude_type_name.Replace("'", "''") + "'" +
            ",'" + lead01v.Replace("'", "''") + "'" +
            ",'" + lead02v.Replace("'", "''") + "'" +
            ",'" + lead03v.Replace("'", "''") + "'" +
            ",'" + lead04v.Replace("'", "''") + "'" +
            ",'" + lead05v.Replace("'", "''") + "'" +
            ",'" + lead06v.Replace("'", "''") + "'" +
            ",'" + lead07v.Replace("'", "''") + "'" +
            ",'" + lead08v.Replace("'", "''") + "'" +
            ",'" + lead09v.Replace("'", "''") + "'" +
            ",'" + lead10v.Replace("'", "''") + "'" +
            ",'" + lead11v.Replace("'", "''") + "'" +
            ",'" + lead12v.Replace("'", "''") + "'" +
            "," + NumberLiteral(sequence) + " )";
            return sql;
        }
        /// <summary>
        /// Builds an UPDATE whose SET list holds only the fields whose argument differs from the
        /// value general.eJetMicro_SystemVariable_null_string() returns. Callers pass that value
        /// for each column they want left unchanged. wave_code, record_line and amplitude_code
        /// never appear in the SET list. They always form the WHERE clause and are not compared
        /// with that value, so they cannot be changed through this method.
        /// </summary>
        public static string update(string aid, string wave_code, string record_line, string amplitude_code, string amplitude_type_name, string lead01v, string lead02v, string lead03v, string lead04v, string lead05v, string lead06v, string lead07v, string lead08v, string lead09v, string lead10v, string lead11v, string lead12v, string sequence)
        {
            StringBuilder sql = new StringBuilder();
            // flag stays false until the first assignment is written, and every later assignment
            // gets a leading comma. Example: aid skipped, amplitude_type_name "A" and lead03v
            // "1.2" give "set amplitude_type_name='A',lead03v='1.2'".
            bool flag = false;

            sql.Append("update aid01_test set ");
            // string != compares by value, ordinally, so a column is skipped only when its
            // argument exactly equals the returned value.
            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    // aid is written as a number here. NumberLiteral runs only when aid is being
                    // set, so a skipped aid is never checked.
                    sql.Append("aid=" + NumberLiteral(aid) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",aid=" + NumberLiteral(aid) + " ");
                }
            }

            // The columns are tested in a fixed order: aid, amplitude_type_name, the twelve leads,
            // then sequence. That is also their order in the SET list.
            if (amplitude_type_name != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("amplitude_type_name='" + amplitude_type_name.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",amplitude_type_name='" + amplitude_type_name.Replace("'", "''") + "'");
                }
            }

            if (lead01v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead01v='" + lead01v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead01v='" + lead01v.Replace("'", "''") + "'");
                }
            }


            if (lead02v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead02v='" + lead02v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead02v='" + lead02v.Replace("'", "''") + "'");
                }
            }

            if (lead03v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead03v='" + lead03v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead03v='" + lead03v.Replace("'", "''") + "'");
                }
            }

            if (lead04v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead04v='" + lead04v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead04v='" + lead04v.Replace("'", "''") + "'");
                }
            }

            if (lead05v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead05v='" + lead05v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead05v='" + lead05v.Replace("'", "''") + "'");
                }
            }

            if (lead06v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead06v='" + lead06v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead06v='" + lead06v.Replace("'", "''") + "'");
                }
            }
            if (lead07v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead07v='" + lead07v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead07v='" + lead07v.Replace("'", "''") + "'");
                }
            }
            if (lead08v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead08v='" + lead08v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead08v='" + lead08v.Replace("'", "''") + "'");
                }
            }
            if (lead09v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead09v='" + lead09v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead09v='" + lead09v.Replace("'", "''") + "'");
                }
            }
            if (lead10v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead10v='" + lead10v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead10v='" + lead10v.Replace("'", "''") + "'");
                }
            }
            if (lead11v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead11v='" + lead11v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead11v='" + lead11v.Replace("'", "''") + "'");
                }
            }
            if (lead12v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead12v='" + lead12v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead12v='" + lead12v.Replace("'", "''") + "'");
                }
            }

            if (sequence != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("sequence='" + sequence.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",sequence=" + NumberLiteral(sequence) + " ");
                }
            }



            // The WHERE clause is always appended, so each call targets only the rows that match
            // all three key values joined with and.
            sql.Append(" where ");

            sql.Append("wave_code='" + wave_code.Replace("'", "''") + "'");
            sql.Append(" and ");
            // record_line is compared as a bare number. A non-numeric value throws here even if
            // every SET column was skipped.
            sql.Append("record_line=" + NumberLiteral(record_line) + " ");
            sql.Append(" and ");
            sql.Append("amplitude_code='" + amplitude_code.Replace("'", "''") + "'");



            return sql.ToString();
        }
        /// <summary>
        /// Builds a SELECT over aid01_test. search_type picks the opening filter: "Digital" keeps
        /// rows whose record_line is 0, and "Analog" keeps rows whose record_line is above 0. Each
        /// filter argument that is not "" then adds an and-clause. The result is sorted by
        /// wave_code, record_line and sequence.
        /// </summary>
        public static string test_search(string wave_code, string amplitude_code, string search_type, string record_line)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select * from aid01_test ");



            // Callers are expected to pass one of these two values, because every later filter
            // begins with and. Any other search_type adds no filter here.
            switch (search_type)
            {
                case "Digital":
                    sql.Append(" where record_line=0 ");
                    break;
                case "Analog":
                    sql.Append(" where record_line>0 ");

                    break;

            }

            // Example: search_type "Analog", wave_code "W1", the other filters "" and the CAL50000
            // flag true give " select * from aid01_test  where record_line>0  and wave_code='W1'
            // order by wave_code, record_line, sequence ".
            if (wave_code != "")
            {
                sql.Append(" and wave_code='" + wave_code.Replace("'", "''") + "' ");
            }
            if (amplitude_code != "")
            {
                sql.Append(" and amplitude_code='" + amplitude_code.Replace("'", "''") + "' ");
            }
            if (record_line != "")
            {
                // record_line is written bare after NumberLiteral. Combined with "Digital", a
                // record_line of "5" gives record_line=0 and record_line=5, which no row
                // satisfies.
                sql.Append(" and record_line=" + NumberLiteral(record_line) + " ");
            }
            // When NeedTestCAL50000 is false, rows whose wave_code is the literal CAL50000 are
            // excluded; when it is true they stay in. The flag is read on every call, so the same
            // arguments can give different SQL.
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                sql.Append(" and wave_code<>'CAL50000' ");
            }

            // The sort is always appended last, after every filter.
            sql.Append(" order by wave_code, record_line, sequence ");


            return sql.ToString();
        }

    }

    /// <summary>
    /// Builds INSERT, UPDATE and DELETE text for aid01_test_result_master_line, and loads the whole
    /// table. update matches rows on wave_code, amplitude_code, lead_code and record_line; remove
    /// matches on aid alone.
    /// </summary>
    internal class db_aid01_test_result_master_line
    {
        /// <summary>
        /// Same check as the other classes: parses with the invariant culture and Float style,
        /// throws ArgumentException on failure, and returns the input text unchanged.
        /// </summary>
        private static string NumberLiteral(string value)
        {
            decimal parsed;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("Value is not a number: " + value);
            }
            return value;
        }

        /// <summary>
        /// Writes twelve columns. Only record_line passes through NumberLiteral and is written
        /// bare. The other eleven, including aid and sequence, are quoted with each ' doubled. A
        /// null argument throws from Replace.
        /// </summary>
        public static string add(
            string aid
    , string wave_code
    , string amplitude_code
    , string lead_code
    , string record_line
    , string testing_input_value
    , string compare_standard_value
    , string standard_range
    , string result_difference
    , string if_removed
    , string test_result
    , string sequence)
        {
            // The "" after NumberLiteral adds nothing, so the number sits directly between commas,
            // for example ,'L1',4,'12.5'.
            string sql = "INSERT INTO aid01_test_result_master_line (aid,wave_code,amplitude_code,lead_code,record_line," +
            "testing_input_value,compare_standard_value,standard_range,result_difference,if_removed,test_result,sequence) VALUES (" +
            "'" + aid.Replace("'", "''") + "'" +
            ",'" + wave_code.Replace("'", "''") + "'" +
            ",'" + amplitude_code.Replace("'", "''") + "'" +
            ",'" + lead_code.Replace("'", "''") + "'" +
            "," + NumberLiteral(record_line) + "" +
            ",'" + testing_input_value.Replace("'", "''") + "'" +
            ",'" + compare_standard_value.Replace("'", "''") + "'" +
            ",'" + standard_range.Replace("'", "''") + "'" +
            ",'" + result_difference.Replace("'", "''") + "'" +
            ",'" + if_removed.Replace("'", "''") + "'" +
            ",'" + test_result.Replace("'", "''") + "'" +
            ",'" + sequence.Replace("'", "''") + "')";
            return sql;
        }

        /// <summary>
        /// The SET candidates are aid, the six result columns and sequence. Each is skipped when
        /// equal to the value general.eJetMicro_SystemVariable_null_string() returns, and each is
        /// written as quoted text. The four key fields always go into the WHERE clause. wave_code
        /// and amplitude_code are quoted there, while lead_code and record_line must parse as
        /// numbers and are written bare.
        /// </summary>
        public static string update(
       string aid
    , string wave_code
    , string amplitude_code
    , string lead_code
    , string record_line
    , string testing_input_value
    , string compare_standard_value
    , string standard_range
    , string result_difference
    , string if_removed
    , string test_result
    , string sequence)
        {
            StringBuilder sql = new StringBuilder();
            // Example: only test_result "Fail" and sequence "1" set gives "set
            // test_result='Fail',sequence='1' where wave_code=...". The comma comes from flag
            // having been set by the first assignment.
            bool flag = false;

            sql.Append("update aid01_test_result_master_line set ");

            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("aid='" + aid.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",aid='" + aid.Replace("'", "''") + "'");
                }
            }
            if (testing_input_value != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("testing_input_value='" + testing_input_value.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",testing_input_value='" + testing_input_value.Replace("'", "''") + "'");
                }
            }

            if (compare_standard_value != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("compare_standard_value='" + compare_standard_value.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",compare_standard_value='" + compare_standard_value.Replace("'", "''") + "'");
                }
            }

            if (standard_range != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("standard_range='" + standard_range.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",standard_range='" + standard_range.Replace("'", "''") + "'");
                }
            }

            if (result_difference != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("result_difference='" + result_difference.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",result_difference='" + result_difference.Replace("'", "''") + "'");
                }
            }
            if (if_removed != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("if_removed='" + if_removed.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",if_removed='" + if_removed.Replace("'", "''") + "'");
                }
            }

            if (test_result != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("test_result='" + test_result.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",test_result='" + test_result.Replace("'", "''") + "'");
                }
            }

            if (sequence != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("sequence='" + sequence.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",sequence='" + sequence.Replace("'", "''") + "'");
                }
            }



            // The WHERE clause is always appended. If lead_code or record_line is not numeric,
            // ArgumentException is thrown and no SQL is returned.
            sql.Append(" where ");

            sql.Append("wave_code='" + wave_code.Replace("'", "''") + "'");
            sql.Append(" and ");
            sql.Append("amplitude_code='" + amplitude_code.Replace("'", "''") + "'");
            sql.Append(" and ");
            sql.Append("lead_code=" + NumberLiteral(lead_code) + " ");
            sql.Append(" and ");
            sql.Append("record_line=" + NumberLiteral(record_line) + " ");

            return sql.ToString();
        }

        /// <summary>
        /// Deletes every row whose aid equals the given number, and aid must parse as a decimal.
        /// Example: "12" gives "delete from aid01_test_result_master_line where aid=12 ".
        /// </summary>
        public static string remove(string aid)
        {
            string sql = "delete from aid01_test_result_master_line where ";
            sql = sql + "aid=" + NumberLiteral(aid) + " ";
            return sql;
        }


        /// <summary>
        /// The only method in this file that runs a query. It passes a select of every row, sorted
        /// by wave_code and then amplitude_code, to DBfunc.db_getDV and returns the DataView that
        /// comes back.
        /// </summary>
        public static System.Data.DataView getdv_all()
        {
            string sql = "select * from aid01_test_result_master_line order by wave_code,amplitude_code  ";
            System.Data.DataView dv = DBfunc.db_getDV(sql);
            return dv;
        }
    }
    /// <summary>
    /// Holds only an UPDATE builder for aid01_test_result_master. Rows are matched on
    /// amplitude_code and record_line, and the method takes no wave_code.
    /// </summary>
    internal class db_aid01_test_result_master
    {
        /// <summary>
        /// Same numeric check as the other classes: invariant culture, Float style,
        /// ArgumentException on failure, input returned unchanged.
        /// </summary>
        private static string NumberLiteral(string value)
        {
            decimal parsed;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("Value is not a number: " + value);
            }
            return value;
        }

        /// <summary>
        /// Takes fourteen parameters. amplitude_code and record_line form the WHERE clause; the
        /// other twelve are SET candidates, each skipped when equal to the sentinel value.
        /// test_result and test_result_desccription are written as quoted text. aid, the seven
        /// record counts, pass_rate and sequence are checked by NumberLiteral and written bare.
        /// </summary>
        public static string update(string aid, string amplitude_code, string record_line, string test_result, string test_result_desccription,
                        string total_should_tested_records, string total_tested_records, string total_tested_valid_records,
                        string pass_records, string fail_records, string excluded_records, string pass_rate, string remaining_untested_records, string sequence)
        {
            StringBuilder sql = new StringBuilder();
            // flag places the commas. Example: pass_records "8" and fail_records "2" set, all else
            // skipped, gives "set pass_records=8 ,fail_records=2 ".
            bool flag = false;

            sql.Append("update aid01_test_result_master set ");

            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("aid=" + NumberLiteral(aid) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",aid=" + NumberLiteral(aid) + " ");
                }
            }

            if (test_result != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("test_result='" + test_result.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",test_result='" + test_result.Replace("'", "''") + "'");
                }
            }

            if (test_result_desccription != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("test_result_desccription='" + test_result_desccription.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",test_result_desccription='" + test_result_desccription.Replace("'", "''") + "'");
                }
            }

            if (total_should_tested_records != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("total_should_tested_records=" + NumberLiteral(total_should_tested_records) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",total_should_tested_records=" + NumberLiteral(total_should_tested_records) + " ");
                }
            }

            if (total_tested_records != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("total_tested_records=" + NumberLiteral(total_tested_records) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",total_tested_records=" + NumberLiteral(total_tested_records) + " ");
                }
            }

            if (total_tested_valid_records != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("total_tested_valid_records=" + NumberLiteral(total_tested_valid_records) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",total_tested_valid_records=" + NumberLiteral(total_tested_valid_records) + " ");
                }
            }

            if (pass_records != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("pass_records=" + NumberLiteral(pass_records) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",pass_records=" + NumberLiteral(pass_records) + " ");
                }
            }
            if (fail_records != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("fail_records=" + NumberLiteral(fail_records) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",fail_records=" + NumberLiteral(fail_records) + " ");
                }
            }
            if (excluded_records != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("excluded_records=" + NumberLiteral(excluded_records) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",excluded_records=" + NumberLiteral(excluded_records) + " ");
                }
            }
            // pass_rate goes into the SQL as the caller's text. Under the Float style "0.85" and
            // "85" both pass, while "85%" throws ArgumentException.
            if (pass_rate != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("pass_rate=" + NumberLiteral(pass_rate) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",pass_rate=" + NumberLiteral(pass_rate) + " ");
                }
            }

            if (remaining_untested_records != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("remaining_untested_records=" + NumberLiteral(remaining_untested_records) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",remaining_untested_records=" + NumberLiteral(remaining_untested_records) + " ");
                }
            }
            if (sequence != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("sequence=" + NumberLiteral(sequence) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",sequence=" + NumberLiteral(sequence) + " ");
                }
            }

            // The WHERE clause is always appended. amplitude_code is quoted, and record_line must
            // be numeric.
            sql.Append(" where ");

            sql.Append("amplitude_code='" + amplitude_code.Replace("'", "''") + "'");
            sql.Append(" and ");
            sql.Append("record_line=" + NumberLiteral(record_line) + " ");

            return sql.ToString();
        }
    }
    /// <summary>
    /// Builds INSERT, UPDATE, DELETE and SELECT text for aid02_test_PartOne. Each row is keyed by
    /// wave_code and record_line and holds four _ms_input columns.
    /// </summary>
    internal class db_aid02_test_PartOne
    {
        /// <summary>
        /// Same numeric check as the other classes: the input is returned unchanged, or
        /// ArgumentException is thrown.
        /// </summary>
        private static string NumberLiteral(string value)
        {
            decimal parsed;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("Value is not a number: " + value);
            }
            return value;
        }

        /// <summary>
        /// Writes all eight values, including aid, record_line and sequence, as quoted strings with
        /// ' doubled; NumberLiteral is not called. A null argument throws from Replace.
        /// </summary>
        public static string add(
                    string aid
                    , string wave_code
                    , string record_line
                    , string PD_ms_input
                    , string PRI_ms_input
                    , string QRSD_ms_input
                    , string QT_ms_input
                    , string sequence
   )
        {
            string sql = "INSERT INTO aid02_test_PartOne (aid,wave_code,record_line,PD_ms_input,PRI_ms_input,QRSD_ms_input,QT_ms_input,sequence) VALUES (" +
            "'" + aid.Replace("'", "''") + "'" +
            ",'" + wave_code.Replace("'", "''") + "'" +
            ",'" + record_line.Replace("'", "''") + "'" +
            ",'" + PD_ms_input.Replace("'", "''") + "'" +
            ",'" + PRI_ms_input.Replace("'", "''") + "'" +
            ",'" + QRSD_ms_input.Replace("'", "''") + "'" +
            ",'" + QT_ms_input.Replace("'", "''") + "'" +
            ",'" + sequence.Replace("'", "''") + "')";
            return sql;
        }

        /// <summary>
        /// The SET candidates are aid, the four _ms_input values and sequence, each skipped when
        /// equal to the sentinel value. aid and sequence are checked by NumberLiteral and written
        /// bare; the inputs are quoted. The WHERE clause matches wave_code and record_line.
        /// </summary>
        public static string update(
                    string aid
                    , string wave_code
                    , string record_line
                    , string PD_ms_input
                    , string PRI_ms_input
                    , string QRSD_ms_input
                    , string QT_ms_input
                    , string sequence
        )
        {
            StringBuilder sql = new StringBuilder();
            // flag places the commas. Example: PD_ms_input "80" and QT_ms_input "400" set gives
            // "set PD_ms_input='80',QT_ms_input='400' where ...".
            bool flag = false;

            sql.Append("update aid02_test_PartOne set ");
            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("aid=" + NumberLiteral(aid) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",aid=" + NumberLiteral(aid) + " ");
                }
            }

            if (PD_ms_input != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("PD_ms_input='" + PD_ms_input.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",PD_ms_input='" + PD_ms_input.Replace("'", "''") + "'");
                }
            }

            if (PRI_ms_input != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("PRI_ms_input='" + PRI_ms_input.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",PRI_ms_input='" + PRI_ms_input.Replace("'", "''") + "'");
                }
            }

            if (QRSD_ms_input != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("QRSD_ms_input='" + QRSD_ms_input.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",QRSD_ms_input='" + QRSD_ms_input.Replace("'", "''") + "'");
                }
            }

            if (QT_ms_input != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("QT_ms_input='" + QT_ms_input.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",QT_ms_input='" + QT_ms_input.Replace("'", "''") + "'");
                }
            }

            if (sequence != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("sequence=" + NumberLiteral(sequence) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",sequence=" + NumberLiteral(sequence) + " ");
                }
            }

            // The WHERE clause is always appended. record_line must parse as a number, or
            // ArgumentException is thrown.
            sql.Append(" where ");

            sql.Append("wave_code='" + wave_code.Replace("'", "''") + "'");
            sql.Append(" and ");
            sql.Append("record_line=" + NumberLiteral(record_line) + " ");

            return sql.ToString();
        }
        /// <summary>
        /// Deletes the rows with the given wave_code and record_line. Example: "W'1" and "2" give
        /// "delete from aid02_test_PartOne where wave_code='W''1' and record_line=2 ".
        /// </summary>
        public static string remove(string wave_code, string record_line)
        {
            string sql = "delete from aid02_test_PartOne where ";
            sql = sql + "wave_code='" + wave_code.Replace("'", "''") + "'";
            sql += " and ";
            sql = sql + "record_line=" + NumberLiteral(record_line) + " ";
            return sql;
        }
        /// <summary>
        /// Same pattern as the aid01_test search, but with no amplitude filter. Results are sorted
        /// by wave_code and then record_line.
        /// </summary>
        public static string test_search(string wave_code, string search_type, string record_line)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select * from aid02_test_PartOne ");



            // Callers are expected to pass "Digital" or "Analog", because the later filters begin
            // with and. Any other value adds nothing here.
            switch (search_type)
            {
                case "Digital":
                    sql.Append(" where record_line=0 ");
                    break;
                case "Analog":
                    sql.Append(" where record_line>0 ");
                    break;
            }

            if (wave_code != "")
            {
                sql.Append(" and wave_code='" + wave_code.Replace("'", "''") + "' ");
            }
            if (record_line != "")
            {
                sql.Append(" and record_line=" + NumberLiteral(record_line) + " ");
            }
            // When NeedTestCAL50000 is false, rows with wave_code CAL50000 are excluded; the flag
            // is read on every call.
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                sql.Append(" and wave_code <> 'CAL50000' ");
            }
            sql.Append(" order by wave_code,record_line ");
            return sql.ToString();
        }

        
    }
    /// <summary>
    /// Builds INSERT, UPDATE and SELECT text for aid02_test_PartTwo. It follows the aid01_test
    /// layout with duration_code and duration_type_name in the amplitude columns' place, and rows
    /// are keyed by wave_code, record_line and duration_code.
    /// </summary>
    internal class db_aid02_test_PartTwo
    {
        /// <summary>
        /// Same numeric check as the other classes: input returned unchanged, or ArgumentException
        /// thrown.
        /// </summary>
        private static string NumberLiteral(string value)
        {
            decimal parsed;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("Value is not a number: " + value);
            }
            return value;
        }

        /// <summary>
        /// Writes 18 columns. aid, record_line and sequence pass through NumberLiteral and are
        /// written bare; the other 15 are quoted with ' doubled. Example: aid "1", record_line "0"
        /// and sequence "3" give VALUES ( 1 ,'W1', 0 ,... , 3 ).
        /// </summary>
        public static string add(
            string aid
            , string wave_code
            , string record_line
            , string duration_code
            , string duration_type_name
            , string lead01v
            , string lead02v
            , string lead03v
            , string lead04v
            , string lead05v
            , string lead06v
            , string lead07v
            , string lead08v
            , string lead09v
            , string lead10v
            , string lead11v
            , string lead12v
            , string sequence)
        {
            string sql = "INSERT INTO aid02_test_PartTwo (aid,wave_code,record_line,duration_code,duration_type_name," +
            "lead01v,lead02v,lead03v,lead04v,lead05v,lead06v,lead07v,lead08v,lead09v,lead10v,lead11v,lead12v,sequence) VALUES (" +
            " " + NumberLiteral(aid) + " " +
            ",'" + wave_code.Replace("'", "''") + "'" +
            ", " + NumberLiteral(record_line) + " " +
            ",'" + duration_code.Replace("'", "''") + "'" +
            ",'" + duration_type_name.Replace("'", "''") + "'" +
            ",'" + lead01v.Replace("'", "''") + "'" +
            ",'" + lead02v.Replace("'", "''") + "'" +
            ",'" + lead03v.Replace("'", "''") + "'" +
            ",'" + lead04v.Replace("'", "''") + "'" +
            ",'" + lead05v.Replace("'", "''") + "'" +
            ",'" + lead06v.Replace("'", "''") + "'" +
            ",'" + lead07v.Replace("'", "''") + "'" +
            ",'" + lead08v.Replace("'", "''") + "'" +
            ",'" + lead09v.Replace("'", "''") + "'" +
            ",'" + lead10v.Replace("'", "''") + "'" +
            ",'" + lead11v.Replace("'", "''") + "'" +
            ",'" + lead12v.Replace("'", "''") + "'" +
            ", " + NumberLiteral(sequence) + " )";
            return sql;
        }

        /// <summary>
        /// The SET candidates are aid, duration_type_name, the twelve leads and sequence, each
        /// skipped when equal to the value general.eJetMicro_SystemVariable_null_string() returns.
        /// aid and sequence are written bare after NumberLiteral, and the rest are quoted. The
        /// three key fields are never in the SET list.
        /// </summary>
        public static string update(string aid, string wave_code, string record_line, string duration_code, string duration_type_name, string lead01v, string lead02v, string lead03v, string lead04v, string lead05v, string lead06v, string lead07v, string lead08v, string lead09v, string lead10v, string lead11v, string lead12v, string sequence)
        {
            StringBuilder sql = new StringBuilder();
            // flag places the commas. Example: lead01v "0.5" and sequence "4" set gives "set
            // lead01v='0.5',sequence=4 ".
            bool flag = false;

            sql.Append("update aid02_test_PartTwo set ");
            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("aid=" + NumberLiteral(aid) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",aid=" + NumberLiteral(aid) + " ");
                }
            }

            if (duration_type_name != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("duration_type_name='" + duration_type_name.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",duration_type_name='" + duration_type_name.Replace("'", "''") + "'");
                }
            }

            if (lead01v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead01v='" + lead01v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead01v='" + lead01v.Replace("'", "''") + "'");
                }
            }


            if (lead02v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead02v='" + lead02v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead02v='" + lead02v.Replace("'", "''") + "'");
                }
            }

            if (lead03v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead03v='" + lead03v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead03v='" + lead03v.Replace("'", "''") + "'");
                }
            }

            if (lead04v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead04v='" + lead04v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead04v='" + lead04v.Replace("'", "''") + "'");
                }
            }

            if (lead05v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead05v='" + lead05v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead05v='" + lead05v.Replace("'", "''") + "'");
                }
            }

            if (lead06v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead06v='" + lead06v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead06v='" + lead06v.Replace("'", "''") + "'");
                }
            }
            if (lead07v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead07v='" + lead07v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead07v='" + lead07v.Replace("'", "''") + "'");
                }
            }
            if (lead08v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead08v='" + lead08v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead08v='" + lead08v.Replace("'", "''") + "'");
                }
            }
            if (lead09v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead09v='" + lead09v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead09v='" + lead09v.Replace("'", "''") + "'");
                }
            }
            if (lead10v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead10v='" + lead10v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead10v='" + lead10v.Replace("'", "''") + "'");
                }
            }
            if (lead11v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead11v='" + lead11v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead11v='" + lead11v.Replace("'", "''") + "'");
                }
            }
            if (lead12v != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("lead12v='" + lead12v.Replace("'", "''") + "'");
                    flag = true;
                }
                else
                {
                    sql.Append(",lead12v='" + lead12v.Replace("'", "''") + "'");
                }
            }

            if (sequence != general.eJetMicro_SystemVariable_null_string())
            {
                if (flag == false)
                {
                    sql.Append("sequence=" + NumberLiteral(sequence) + " ");
                    flag = true;
                }
                else
                {
                    sql.Append(",sequence=" + NumberLiteral(sequence) + " ");
                }
            }

            // The WHERE clause is always appended: wave_code and duration_code are quoted, and
            // record_line is bare after NumberLiteral.
            sql.Append(" where ");

            sql.Append("wave_code='" + wave_code.Replace("'", "''") + "'");
            sql.Append(" and ");
            sql.Append("record_line=" + NumberLiteral(record_line) + " ");
            sql.Append(" and ");
            sql.Append("duration_code='" + duration_code.Replace("'", "''") + "'");



            return sql.ToString();
        }
        /// <summary>
        /// Builds a SELECT over aid02_test_PartTwo with the same Digital/Analog opening filter,
        /// optional wave_code, duration_code and record_line filters, and results sorted by
        /// wave_code, duration_code and record_line.
        /// </summary>
        public static string test_search(string wave_code, string duration_code, string search_type, string record_line)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select * from aid02_test_PartTwo ");



            // Callers are expected to pass one of these two values, because every later filter
            // begins with and.
            switch (search_type)
            {
                case "Digital":
                    sql.Append(" where record_line=0 ");
                    break;
                case "Analog":
                    sql.Append(" where record_line>0 ");

                    break;
            }



            if (wave_code != "")
            {
                sql.Append(" and wave_code='" + wave_code.Replace("'", "''") + "' ");
            }
            if (duration_code != "")
            {
                sql.Append(" and duration_code='" + duration_code.Replace("'", "''") + "' ");
            }
            if (record_line != "")
            {
                sql.Append(" and record_line=" + NumberLiteral(record_line) + " ");
            }
            // When NeedTestCAL50000 is false, rows with wave_code CAL50000 are excluded; when it
            // is true they are kept.
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                sql.Append(" and wave_code <> 'CAL50000' ");
            }


            sql.Append(" order by wave_code,duration_code,record_line ");

            return sql.ToString();
        }

    }
}
