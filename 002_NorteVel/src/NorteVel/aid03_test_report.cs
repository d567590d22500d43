/*
 * Scores the entered PD, PRI, QRSD and QT values of aid03_test records against aid03_test_standard
 * in three database steps, then renders HTML reports. Step01 writes one line per record and
 * interval with its signed and absolute difference. Step02 flags the lines with the largest
 * absolute differences beyond each code's allowance. Step03 stores the mean and sample standard
 * deviation of the unflagged differences with an S, F or N verdict. Commands are batched through
 * DBfunc.DB_doCommandS, and "" means success. Report methods load the static standard_dv before
 * calling check_if_value_normal, which leaves its values in static fields for the line report to
 * print.
 */
using evteRio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NorteVel
{
    /// <summary>
    /// Every member is static, so the four fields below exist once and are shared by every caller
    /// and every report built in the process.
    /// </summary>
    class aid03_test_report
    {
        /// <summary>
        /// Standard table view that check_if_value_normal filters to one CSE_code on each call.
        /// Only get_html_line_report_transformation and get_html_master_line_report assign it, so
        /// one of them must load it before the first check; step01 uses its own local view instead.
        /// </summary>
        static DataView standard_dv;
        /// <summary>
        /// Standard value of the interval from the last check_if_value_normal call that matched
        /// exactly one standard row. get_html_line_report_transformation prints it in the cell
        /// right after the call.
        /// </summary>
        static decimal StandardValueSet;
        /// <summary>
        /// Signed difference input minus standard from the last matched check, taken before the
        /// absolute value. For example, an input of 88 against a standard of 100 leaves -12, which
        /// the line report prints under the value.
        /// </summary>
        static decimal ResultDifferenceSet;
        /// <summary>
        /// Allowance used by the last matched check: 10 for PD, PRI and QRSD, 25 for QT. The line
        /// report prints it as the ± part of each cell.
        /// </summary>
        static decimal allow_difference_show;

        /// <summary>
        /// step 1: transforming testing data into aid03_test_result_master_line.
        /// For every CSE record of aid03_test and every duration code (PD_ms, PRI_ms, QRSD_ms, QT_ms):
        /// if_entered_valid 0 means no input, 1 means already input and valid record.
        /// difference = testing input - standard value,
        /// result_difference_absolute = abs(difference)
        /// </summary>
        /// <returns></returns>
        public static string master_line_process_step01()
        {
            //part0, update master records in advance
            string aa = update_exclude_standard_record(); if (aa != "") { return aa; }


            // Collects one SQL command string per record and interval. None is sent until the loop
            // ends and the single DB_doCommandS call runs them together.
            ArrayList a = new ArrayList();
            
            // This local view hides the static standard_dv field, so check_if_value_normal never
            // sees it. get_standard re-filters it to the current CSE_code on every call.
            DataView standard_dv = new DataView();
            standard_dv = DBfunc.db_getDV(" select * from aid03_test_standard ");   

            //part1, get data of aid03_test.            
            DataView dv = DBfunc.db_getDV(" select * from aid03_test where record_line=0 ");
            // Each aid03_test row with record_line=0 yields four commands, so 25 records produce
            // 100 line updates in the batch.
            for (int ii = 0; ii < dv.Count; ii++)
            {
                // The index i runs 0 to 3 for PD, PRI, QRSD and QT, both in this switch and in
                // get_standard. The two must stay in the same order, or inputs get compared with
                // the wrong standard column.
                for (int i = 0; i < 4; i++)
                {
                    // No member of this class computes aid. Every update call here passes the
                    // value of eJetMicro_SystemVariable_null_string for it.
                    string aid = general.eJetMicro_SystemVariable_null_string();
                    string CSE_code = DBfunc.DBNull_str(dv[ii]["CSE_code"], "");

                    string input_str = "";
                    string duration_code = "";
                    switch (i)
                    {
                        case 0:
                            input_str = DBfunc.DBNull_str(dv[ii]["PD_ms_input"], "");
                            duration_code = "PD_ms";
                            break;

                        case 1:
                            input_str = DBfunc.DBNull_str(dv[ii]["PRI_ms_input"], "");
                            duration_code = "PRI_ms";
                            break;

                        case 2:
                            input_str = DBfunc.DBNull_str(dv[ii]["QRSD_ms_input"], "");
                            duration_code = "QRSD_ms";
                            break;

                        case 3:
                            input_str = DBfunc.DBNull_str(dv[ii]["QT_ms_input"], "");
                            duration_code = "QT_ms";
                            break;
                    }

                    // Starts as valid and is switched to "0" below when the input column does not
                    // hold a number.
                    string if_entered_valid = "1";

                    // The standard is looked up before the validity check, so it is stored even
                    // for records without input. It is "0" when aid03_test_standard has no row for
                    // the CSE_code.
                    string standard_value = get_standard(standard_dv, CSE_code, i);

                    string result_difference = "0";
                    string result_difference_absolute = "0";

                    // Empty or DBNull columns come back from DBNull_str as "", which fails
                    // IsNumeric. Such a line is stored with input "0", validity "0" and both
                    // differences "0".
                    if (general.IsNumeric(input_str) == false) //no input 
                    {
                        input_str = "0";
                        if_entered_valid = "0";             
                    }
                    else
                    {
                        // Both sides are converted to decimal, so fractional inputs such as 95.5
                        // keep their fraction in the stored difference.
                        decimal test_result  = Convert.ToDecimal(input_str);
                        decimal std_value    = Convert.ToDecimal(standard_value);

                        // The signed difference goes into result_difference and its magnitude
                        // into result_difference_absolute. For example, an input of 95 against a
                        // standard of 100 stores -5 and 5.
                        decimal difference = test_result - std_value;
                        result_difference = difference.ToString();
                        result_difference_absolute = difference.ToString();
                        if (difference < 0) { result_difference_absolute = (difference * decimal.MinusOne).ToString(); }
                    }
                    // Every line is passed "0" for this flag here. Step02 later passes "1" only
                    // for the lines it picks, so the flag reflects the current data rather than an
                    // earlier run.
                    string excluded_records_standard = "0";
                    string update_string = general.eJetMicro_SystemVariable_null_string();
                    // The argument order must match db_aid03_test_result_master_line.update.
                    // update_exclued_data uses the same positions, with CSE_code and duration_code
                    // in the second and third places.
                    string command = db_aid03_test_result_master_line.update(aid,CSE_code, duration_code, input_str, excluded_records_standard, update_string, if_entered_valid, standard_value, result_difference, result_difference_absolute);
                    a.Add(command);
                }
            }
            // ArrayList.ToArray(typeof(string)) yields an Array that is cast to string[] for
            // DB_doCommandS. A non-empty return is treated as the error text.
            string err = DBfunc.DB_doCommandS((string[])a.ToArray(typeof(string)));

            // The prefix tells the caller the failure came from the line batch rather than from
            // the master pre-update, which uses "step0".
            if (err != "") { return " step1 part1 error=" + err; }  

            return "";
        }


        /// <summary>
        /// Builds one update per aid03_test_result_master row. It carries that row's duration_code
        /// and the literal "8", with eJetMicro_SystemVariable_null_string values everywhere else.
        /// Step01 calls it first and stops on any error before writing line data.
        /// </summary>
        public static string update_exclude_standard_record()
        {               
            ArrayList a = new ArrayList();
            // Rows are read in sequence order, which only sets the order of the commands in the
            // batch.
            DataView master_dv = DBfunc.db_getDV(" select * from aid03_test_result_master order by sequence ");
            for (int i = 0; i < master_dv.Count; i++)
            {
                string duration_code = DBfunc.DBNull_str(master_dv[i]["duration_code"], "");

                string aid = general.eJetMicro_SystemVariable_null_string();
                string total_tested_valid_records = general.eJetMicro_SystemVariable_null_string();
                string excluded_records = general.eJetMicro_SystemVariable_null_string();
                // The same "8" is the excluded_records_standard value that step02 filters the
                // master rows on.
                string test_type_index = "8";
                string difference = general.eJetMicro_SystemVariable_null_string();
                string update_string = general.eJetMicro_SystemVariable_null_string();

                string standard_Mean = general.eJetMicro_SystemVariable_null_string();
                string standard_STD = general.eJetMicro_SystemVariable_null_string();

                string result_Mean = general.eJetMicro_SystemVariable_null_string();
                string result_STD = general.eJetMicro_SystemVariable_null_string();

                string test_result = general.eJetMicro_SystemVariable_null_string();
                string readmemo = general.eJetMicro_SystemVariable_null_string();
                string total_should_tested_records = general.eJetMicro_SystemVariable_null_string();

                // The fourteen arguments follow the same order as step03's call. The position that
                // gets "8" here receives if_exceed_range there.
                string command = db_aid03_test_result_master.update(aid, duration_code, test_result, readmemo, total_should_tested_records,
                                total_tested_valid_records, excluded_records, test_type_index, difference, update_string,
                                standard_Mean, standard_STD, result_Mean, result_STD);
                a.Add(command);


            }
            // All master updates go in one DB_doCommandS call, so the master table is not
            // half-updated by the loop itself.
            string err = DBfunc.DB_doCommandS((string[])a.ToArray(typeof(string)));

            // A non-empty error is returned with a "step0" prefix so step01 can pass it up
            // unchanged.
            if (err != "") { return " step0 pre update error=" + err;}

            return "";
        }

        /// <summary>
        /// step 2 compare testing result with allowable number of excluded records, update if_removed in aid03_test_result_master_line
        /// This funcion calculates the number of records of each duration code that exceed the allowance.
        /// total tested valid records=100, total_should_tested_records=50, excluded_records_standard=4
        /// 100 - (50-4) = 54, 54 lines in the DV of aid03_test_result_master_line need to be excluded.
        /// This function sorts the lines by result_difference_absolute and, from the biggest,
        ///     marks the 54 lines as excluded; the rest of them are not excluded.
        /// </summary>
        /// <returns></returns>
        public static string master_line_process_step02()
        {
            // Literal filter value for the master rows handled by this step. It is the same "8"
            // that update_exclude_standard_record writes.
            string test_type_index = "8"; 

            // Only master rows whose excluded_records_standard equals 8 are processed. Lines of
            // other duration codes keep the flag "0" that step01 passed them.
            DataView dv = DBfunc.db_getDV( " select * from aid03_test_result_master where excluded_records_standard=" + test_type_index +" order by sequence ");

            for (int ti = 0; ti < dv.Count; ti++)
            {
                string x_duration_code = DBfunc.DBNull_str(dv[ti]["duration_code"], "");
                // Doubling single quotes keeps a duration code containing an apostrophe from
                // ending the SQL string literal early.
                DataView dv_line = DBfunc.db_getDV(" select * from aid03_test_result_master_line  where duration_code='" + x_duration_code.Replace("'", "''") + "' " );                                

                // As a side effect, dv_line is left filtered to if_entered_valid=1.
                // update_exclued_data clears that filter before it ranks the lines.
                string x_total_tested_valid_records = get_total_tested_valid_records(dv_line).ToString();
                string x_total_should_tested_records = DBfunc.DBNull_str(dv[ti]["total_should_tested_records"], ""); ;
                string x_excluded_records_standard = DBfunc.DBNull_str(dv[ti]["excluded_records_standard"], ""); ;

                // Number of lines to flag = valid lines minus (expected lines minus allowed
                // exclusions). With 48 valid, 50 expected and 4 allowed, 48 - 46 = 2 lines are
                // flagged. With 40 valid the result is -6 and nothing is flagged.
                int exclude_data =Convert.ToInt32(x_total_tested_valid_records) - ( Convert.ToInt32(x_total_should_tested_records) - Convert.ToInt32(x_excluded_records_standard));

                // Each duration code is sent in its own DB_doCommandS batch inside
                // update_exclued_data, not in one batch for the whole step.
                update_exclued_data(dv_line, exclude_data);
            }

            return "";
        }

        /// <summary>
        /// step 3 calculation, update statistics by using functions
        /// This function calculates the mean value and standard deviation of the differences
        /// and compares them with the allowable values.
        /// N = N/A (not all records tested)
        /// S = success (test result meets the standard)
        /// F = Fail (test result bigger than allowable)
        /// save record into master record table
        /// </summary>
        /// <returns></returns>
        public static string master_line_process_step03()
        {
            // Commands are only sent after the loop. Any early return below therefore leaves every
            // master row unchanged by this step.
            ArrayList a = new ArrayList();
            // Unlike step02, all master rows are read here, whatever their
            // excluded_records_standard.
            DataView dv = DBfunc.db_getDV(" select * from aid03_test_result_master order by sequence ");

            for (int ti = 0; ti < dv.Count; ti++)
            {
                #region fail test_result
                string duration_code = DBfunc.DBNull_str(dv[ti]["duration_code"], "");
                // Fresh view of every line for this duration code. The helper calls below change
                // its RowFilter one after another.
                DataView dv_line = DBfunc.db_getDV(" select * from aid03_test_result_master_line  where duration_code='" + duration_code.Replace("'", "''") + "' ");

                string total_should_tested_records = DBfunc.DBNull_str(dv[ti]["total_should_tested_records"], "");
                // A missing or non-numeric expected count stops the whole step with a fixed error
                // code before anything is written.
                if (general.IsNumeric(total_should_tested_records) == false) {
                    return "error =3847834";                
                }

                // The number of stored lines must equal the expected count. Any mismatch in any
                // duration code aborts the step before the batch runs.
                if (dv_line.Count != Convert.ToInt32(total_should_tested_records)) { return "error = 93873538 = aid03_test_result_master_line count procedure 2!"; }

                string aid = general.eJetMicro_SystemVariable_null_string();
                // Leaves dv_line filtered to valid lines; the next call replaces that filter.
                string total_tested_valid_records = get_total_tested_valid_records(dv_line).ToString();
                // Counts lines whose if_removed is 1 and leaves dv_line filtered that way.
                string excluded_records = get_excluded_records(dv_line).ToString();                

                string if_exceed_range = general.eJetMicro_SystemVariable_null_string();
                // Expected minus valid lines. For example, 50 - 48 = 2 means two records still
                // lack input, and the verdict stays N.
                string difference = (Convert.ToInt32(total_should_tested_records) - Convert.ToInt32(total_tested_valid_records)).ToString();

                string total_should_tested_records_update_string = general.eJetMicro_SystemVariable_null_string();
                string standard_Mean = DBfunc.DBNull_str(dv[ti]["standard_Mean"], "");
                string standard_STD = DBfunc.DBNull_str(dv[ti]["standard_STD"], "");

                // Each convert_dv_to_listDouble call re-applies the if_removed=0 filter. Mean and
                // deviation are both computed from the unflagged lines' signed result_difference
                // values and rounded to two decimals.
                string result_Mean = GetAverage(convert_dv_to_listDouble(dv_line)).ToString();
                string result_STD = GetStandardDeviation(convert_dv_to_listDouble(dv_line)).ToString();

                // The mean is compared by magnitude, so -3.5 and 3.5 are judged alike.
                decimal x_result_Mean = Convert.ToDecimal(result_Mean);
                if (x_result_Mean < 0) { x_result_Mean = x_result_Mean * decimal.MinusOne; }

                // GetStandardDeviation returns a square root, so this branch leaves its value
                // unchanged.
                decimal x_result_STD = Convert.ToDecimal(result_STD);
                if (x_result_STD < 0) { x_result_STD = x_result_STD * decimal.MinusOne; }

                // N stays when any record lacks valid input. In that case the zeros step01 stored
                // for missing inputs are also in the computed mean.
                string test_result = "N";
                // Example: standard_Mean 5 and standard_STD 8 with a result mean of -3.5 and a
                // deviation of 6.2 give S. A deviation of 9.1 gives F, and equal values still
                // pass.
                if (Convert.ToInt32(difference) == 0)
                {
                    //check if the result_mean < standard_mean and result_std < standard_std
                    //if meet requirement -> pass it , set test_result='S'
                    if ((Convert.ToDecimal(standard_Mean) >= x_result_Mean) && (Convert.ToDecimal(standard_STD) >= x_result_STD))
                    {
                        test_result = "S";
                    }
                    else
                    {
                        test_result = "F";
                    }
                }

                string readmemo = "";
                // The argument order is the same as in update_exclude_standard_record, so each
                // column receives the value computed here.
                string command = db_aid03_test_result_master.update(aid, duration_code, test_result, readmemo, total_should_tested_records
                    ,total_tested_valid_records, excluded_records, if_exceed_range, difference, 
                          total_should_tested_records_update_string
                          ,standard_Mean, standard_STD, result_Mean,result_STD 
                    );
                a.Add(command);
            }
            // Unlike the other steps, a batch error is returned without a step prefix.
            string err = DBfunc.DB_doCommandS((string[])a.ToArray(typeof(string)));
            if (err != "") {
                return err;
            }
            return "";
            #endregion
        }

        /// <summary>
        /// Returns the signed result_difference of each unflagged line as a double. It changes the
        /// RowFilter of the view it is given.
        /// </summary>
        private static List<double> convert_dv_to_listDouble(DataView dv)
        {
            List<double> list_Double = new List<double>();
            // Rows without valid input carry result_difference "0" from step01, so they are
            // included here unless step02 flagged them.
            dv.RowFilter = " if_removed=0 ";
            for (int x= 0;x<dv.Count;x++)
            {
                // Non-numeric or empty values are skipped, so the list can be shorter than the
                // filtered view.
                if (general.IsNumeric(DBfunc.DBNull_str(dv[x]["result_difference"], ""))){
                    list_Double.Add(Convert.ToDouble(DBfunc.DBNull_str(dv[x]["result_difference"], "")));
                }
            }
            return list_Double;
        }

        /// <summary>
        /// Sample standard deviation: the sum of squared deviations is divided by n - 1.
        /// </summary>
        private static double GetStandardDeviation(List<double> valueList)
        {
            // Fewer than two values give 0 rather than dividing by n - 1 = 0.
            if (valueList.Count < 2)
            {
                return 0.0;
            }
            double S = 0.0;
            double mean = valueList.Average();
            foreach (double value in valueList)
            {
                S += Math.Pow(value - mean, 2);
            }
            // Example: for 2, 4 and 6 the mean is 4, S = 4 + 0 + 4 = 8, 8 / 2 = 4 and the square
            // root is 2. Formatting with "F2" and parsing back rounds the result to two decimals.
            return Convert.ToDouble(Math.Sqrt(S / ((double)(valueList.Count - 1))).ToString("F2"));
        }

        /// <summary>
        /// The list must not be empty, because Enumerable.Average throws InvalidOperationException
        /// on an empty sequence. For 1, 2 and 2 the mean 1.666... is rounded through "F2" to 1.67.
        /// </summary>
        private static double GetAverage(List<double> values)
        {
            return Convert.ToDouble(values.Average().ToString("F2"));
        }

        /// <summary>
        /// Flags the lines with the largest absolute differences for one duration code. The first
        /// available_exclude_data rows after a descending sort get "1", every other row gets "0",
        /// and all updates go in one batch.
        /// </summary>
        public static string update_exclued_data(DataView dv, int available_exclude_data)
        {
            ArrayList a = new ArrayList();

            // Clears the if_entered_valid=1 filter left by get_total_tested_valid_records, so
            // every line of the code is ranked and written, valid or not.
            dv.RowFilter = "";

            // For zero or a negative count, no command is built and DB_doCommandS receives an
            // empty array. Lines then keep the flag step01 passed.
            if (available_exclude_data > 0)
            {
                if (dv.Count > 0)
                {
                    // Sorting on the absolute difference puts the largest deviations first. Lines
                    // without valid input carry "0" and come after any line with a positive
                    // difference.
                    dv.Sort = " result_difference_absolute desc ";
                }
                for (int x = 0; x < dv.Count; x++)
                {
                    string aid = general.eJetMicro_SystemVariable_null_string();
                    string CSE_code = DBfunc.DBNull_str(dv[x]["CSE_code"], "");
                    string duration_code = DBfunc.DBNull_str(dv[x]["duration_code"], "");
                    string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                    string excluded_records_standard = "0";
                    string update_string = general.eJetMicro_SystemVariable_null_string();
                    string if_entered_valid = general.eJetMicro_SystemVariable_null_string();
                    string standard_value = general.eJetMicro_SystemVariable_null_string();
                    string result_difference = general.eJetMicro_SystemVariable_null_string();
                    string result_difference_absolute = general.eJetMicro_SystemVariable_null_string();

                    // With available_exclude_data = 2, rows 0 and 1 of the sorted view get "1" and
                    // all later rows get "0".
                    if (x < available_exclude_data)
                    {
                        excluded_records_standard = "1";
                    }
                    // Only CSE_code, duration_code and the exclusion flag carry data in this call.
                    // The other positions get the eJetMicro_SystemVariable_null_string value.
                    string command = db_aid03_test_result_master_line.update(aid, CSE_code, duration_code, testing_input_value, excluded_records_standard, update_string, if_entered_valid, standard_value, result_difference, result_difference_absolute);
                    a.Add(command);
                }
            }

            string err = DBfunc.DB_doCommandS((string[])a.ToArray(typeof(string)));
            if (err != "")
            {
                // The fixed code distinguishes this batch's failure from the other step errors.
                return " error =4323789 : " + err;
            }

            return "";
        }

        /// <summary>
        /// Counts lines with if_entered_valid=1 and leaves the view filtered that way until the
        /// next filter change.
        /// </summary>
        static int get_total_tested_valid_records(DataView dv)
        {
            dv.RowFilter = " if_entered_valid=1 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts lines with if_removed=1 and leaves that filter on the caller's view.
        /// </summary>
        static int get_excluded_records(DataView dv)
        {
            dv.RowFilter = " if_removed=1 ";
            return dv.Count;
        }

        /// <summary>
        /// Returns the standard text for interval index 0 to 3 (PD, PRI, QRSD, QT). It returns "0"
        /// when no row matches the CSE_code, and "" for any other index or a DBNull column.
        /// </summary>
        static string get_standard(DataView dv, string CSE_code, int Pms_code_index)
        {
            // Replaces the view's filter on every call, so earlier calls in step01's loop do not
            // affect the next lookup. Only the first matching row is read.
            dv.RowFilter = " CSE_code='" + CSE_code + "' ";
            if (dv.Count <= 0)
            {
                return "0";
            }
            else
            {
                string a = "";
                switch (Pms_code_index)
                {
                    case 0:
                        a = DBfunc.DBNull_str(dv[0]["PD_ms_standard"], "");
                        break;

                    case 1:
                        a = DBfunc.DBNull_str(dv[0]["PRI_ms_standard"], "");
                        break;

                    case 2:
                        a = DBfunc.DBNull_str(dv[0]["QRSD_ms_standard"], "");
                        break;

                    case 3:
                        a = DBfunc.DBNull_str(dv[0]["QT_ms_standard"], "");
                        break;
                }
                return a;
            }            
        }

        /// <summary>
        /// Renders one table row per aid03_test_result_master row with the step03 verdict and
        /// statistics. When export_to_file is false, it adds a hidden floating div and a Detail
        /// column linking to the per-code report.
        /// </summary>
        public static string getHtmlSummary(bool export_to_file, string PassDate)
        {
            StringBuilder html_rf = new StringBuilder();
            DataView master_report_dv = DBfunc.db_getDV(" select * from aid03_test_result_master order by sequence ");


            // The floating div and the Detail column are only added for on-screen output, so the
            // exported table has one column fewer.
            if (export_to_file == false)
            {
                html_rf.Append("<div id='staticcontent' style='display:none; position:absolute; border:1px solid black; background-color: lightyellow; width: 135px;'>");
                html_rf.Append("This content stays afloat and always in view, even if you scroll the page.");
                html_rf.Append("</div>");
            } 
            html_rf.Append("<table width='100%' border='1'>");
            html_rf.Append("<caption class='summary'>");
            // The caption shows the current testing name held in
            // CTS_CSE_HoldingCurrentSelectedValue.
            html_rf.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Summary");
            // An empty PassDate omits the report date line entirely.
            if (PassDate!="")
            {
                html_rf.Append("<br/>Report Date:" + PassDate);
            }
            html_rf.Append("</caption>");
            html_rf.Append("<thead>");
            html_rf.Append("<tr class='odd'>");
            html_rf.Append("<td class='column1'>");
            html_rf.Append("Index");
            html_rf.Append("</td>");            
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("Testing Item");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("Testing Result");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("Already Tested Record");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("Excluded Record");
            html_rf.Append("</th>");            
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("Acceptable mean difference");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("Testing mean difference");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("Acceptable standard deviation");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("Testing standard deviation");
            html_rf.Append("</th>");
            if (export_to_file == false)
            {
                html_rf.Append("<th class='column1' scope='col'>");
                html_rf.Append("Detail");
                html_rf.Append("</th>");
            }
            html_rf.Append("</tr>");
            html_rf.Append("</thead>");
            html_rf.Append("<tfoot>");
            // Data rows go inside tfoot, after the thead header row, in master sequence order.
            for (int ii = 0; ii < master_report_dv.Count; ii++)
            {

                // Rows at odd index (the second, fourth and so on) get class 'odd', giving
                // alternating row styles.
                if (ii % 2 == 1) { html_rf.Append("<tr class='odd'>"); }
                else { html_rf.Append("<tr>"); }
                html_rf.Append("<th scope='row' class='column1' align='right' >");
                html_rf.Append(DBfunc.DBNull_str(master_report_dv[ii]["aid"], ""));
                html_rf.Append("</th>");
                html_rf.Append("<td align='left'>");
                // Underscores become spaces, so "QRSD_ms" is shown as "QRSD ms".
                html_rf.Append(DBfunc.DBNull_str(master_report_dv[ii]["duration_code"], "").Replace("_"," "));
                html_rf.Append("</td>");
                // F, S and N are the verdicts step03 writes. Each is shown with its own label, and
                // fail and success also get a background color.
                switch (DBfunc.DBNull_str(master_report_dv[ii]["test_result"], ""))
                {
                    case "F":
                        html_rf.Append("<td align='left' style='background-color:pink;font-weight: bold;'>");
                        html_rf.Append("Fail!");
                        break;

                    case "S":
                        html_rf.Append("<td align='left' style='background-color:LightGreen;font-weight: bold;'>");
                        html_rf.Append("Success!");
                        break;

                    case "N":
                        html_rf.Append("<td align='left'  style='font-weight: bold;'>");
                        html_rf.Append("N/A");
                        break;
                }
                html_rf.Append("</td>");
                html_rf.Append("<td align='right'>");
                html_rf.Append(DBfunc.DBNull_str(master_report_dv[ii]["total_tested_valid_records"], ""));
                html_rf.Append("</td>");
                html_rf.Append("<td align='right'>");
                html_rf.Append(DBfunc.DBNull_str(master_report_dv[ii]["excluded_records"], ""));
                html_rf.Append("</td>");
                html_rf.Append("<td align='right'>");
                html_rf.Append(DBfunc.DBNull_str(master_report_dv[ii]["standard_Mean"], ""));
                html_rf.Append("</td>");
                html_rf.Append("<td align='right'>");
                html_rf.Append(DBfunc.DBNull_str(master_report_dv[ii]["result_Mean"], ""));
                html_rf.Append("</td>");
                html_rf.Append("<td align='right'>");

                html_rf.Append(DBfunc.DBNull_str(master_report_dv[ii]["standard_STD"], ""));
                html_rf.Append("</td>");
                html_rf.Append("<td align='right'>");
                html_rf.Append(DBfunc.DBNull_str(master_report_dv[ii]["result_STD"], ""));
                html_rf.Append("</td>");
                if (export_to_file == false)
                {
                    html_rf.Append("<td align='right'>");
                    // The query value 3 is sent as testing_master_aid in the Detail link.
                    string step = "3";
                    string duration_code = DBfunc.DBNull_str(master_report_dv[ii]["duration_code"], "");
                    // Example link: the start location followed by
                    // "?testing_master_aid=3&duration_code=QT_ms".
                    string RCO_string = general.http_start_location() + "?testing_master_aid=" + step + "&duration_code=" + duration_code;


                    html_rf.Append("<a href='" + RCO_string + "'>Detail<a/>");
                    html_rf.Append("</td>");
                }

                    html_rf.Append("</tr>");
            }

            html_rf.Append("</tfoot>");
            html_rf.Append("</table>");

            return html_rf.ToString();
        }

        /// <summary>
        /// Renders one row per aid03_test record with a colored cell for each of the four
        /// intervals. Each cell shows the standard and allowance, the entered value or N/A, and the
        /// signed difference.
        /// </summary>
        public static string get_html_line_report_transformation(string PassDate)
        {
            // Every branch below reassigns the color before the cell is written, so no value
            // carries over between cells.
            string style_str = "";
            // Loads the static view that check_if_value_normal filters. Without it, the checks
            // below have no standard rows to read.
            standard_dv = DBfunc.db_getDV(" select * from aid03_test_standard ");
            // All master lines are loaded once, then re-filtered per record and interval to read
            // the exclusion flag.
            DataView dv_removed_line = DBfunc.db_getDV(" select * from aid03_test_result_master_line ");
            StringBuilder html_rf = new StringBuilder();
            // Same record_line=0 selection step01 uses, ordered by sequence for display.
            DataView dv = DBfunc.db_getDV(" select * from aid03_test where record_line=0 order by sequence "); 
            html_rf.Append("<div class='pagebreak'>&nbsp;</div>");

            html_rf.Append("<table width='100%' border='1'>");
            html_rf.Append("<caption>");
            html_rf.Append("["+CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global+"] <br/>Testing Result Summary");
            if (PassDate != "")
            {
                html_rf.Append("<br/>Report Date:" + PassDate);
            }
            html_rf.Append("</caption>");
            html_rf.Append("<thead>");
            html_rf.Append("<tr class='odd'>");
            html_rf.Append("<td class='column1'>");
            html_rf.Append("Index");
            html_rf.Append("</td>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("PD ms");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("PRI ms");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("QRSD ms");
            html_rf.Append("</th>");
            html_rf.Append("<th class='column1' scope='col'>");
            html_rf.Append("QT ms");
            html_rf.Append("</th>");
            html_rf.Append("</tr>");
            html_rf.Append("</thead>");
            html_rf.Append("<tfoot>");
            for (int ii = 0; ii < dv.Count; ii++)
            {

                // Odd-index rows get class 'odd' for alternating styles, as in the summary table.
                if (ii % 2 == 1) { html_rf.Append("<tr class='odd'>"); }
                else { html_rf.Append("<tr>"); }
                html_rf.Append("<th scope='row' class='column1' align='right' >");
                html_rf.Append(DBfunc.DBNull_str(dv[ii]["CSE_code"], ""));
                html_rf.Append("</th>");
                // The CSE code keys both the line lookup and the standard lookup for all four
                // cells of this row.
                string CSE_code = DBfunc.DBNull_str(dv[ii]["CSE_code"], "");
                string if_removed = "";


                #region write PD_ms
                // Reads if_removed from the first line matching this record and PD_ms. Step01
                // issues one update per record and interval for these lines.
                dv_removed_line.RowFilter = " CSE_code='" + CSE_code + "'  and duration_code='PD_ms' ";
                if_removed = DBfunc.DBNull_str(dv_removed_line[0]["if_removed"], "");

                // Color rule: grey when there is no numeric input, pink when outside the
                // allowance, light green when within it. Yellow overrides all three for a line
                // step02 flagged.
                if (general.IsNumeric(DBfunc.DBNull_str(dv[ii]["PD_ms_input"], "")) == false)
                {
                    style_str = "#EEEEEE";
                    // Code 1 is PD in check_if_value_normal's 1 to 4 numbering, unlike
                    // get_standard's 0 to 3. The boolean result is ignored, because the call only
                    // fills the static fields.
                    check_if_value_normal(CSE_code, 1, 0);
                    
                    if (if_removed == "1") { style_str = "yellow"; }
                    
                    html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                    html_rf.Append("<table style='border:0px;'>");

                    html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                    // The standard, the allowed gap and the signed difference come from the static
                    // fields, which the check call above has set for this record and interval. The
                    // difference stays blank because nothing was entered.
                    html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                    html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                    html_rf.Append("N/A");
                    html_rf.Append("</td></tr>");


                    html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                    html_rf.Append("&nbsp;");
                    html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                    html_rf.Append("</table>");


                    html_rf.Append("</td>");
                }
                else
                {
                    // The column already passed IsNumeric, so the same string is converted for the
                    // tolerance check.
                    decimal testvalue = Convert.ToDecimal(DBfunc.DBNull_str(dv[ii]["PD_ms_input"], ""));
                   

                    // PD allows ±10. With a standard of 100, an input of 112 differs by 12 and the
                    // cell is pink unless the line was flagged.
                    if (check_if_value_normal(CSE_code, 1, testvalue) == false)
                    {
                        style_str = "pink";
                        
                        if (if_removed == "1")
                        {
                            style_str = "yellow";
                        }
                        
                        html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                        html_rf.Append("<table style='border:0px;'>");

                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                        html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                        html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        html_rf.Append(DBfunc.DBNull_str(dv[ii]["PD_ms_input"], ""));
                        html_rf.Append("</td></tr>");


                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                        // Prints the signed difference the check just stored, for example 12 for
                        // 112 against 100.
                        html_rf.Append(ResultDifferenceSet);
                        html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                        html_rf.Append("</table>");


                        html_rf.Append("</td>");
                    }
                    else
                    {
                        // Within tolerance, for example 95 against 100 (difference -5), the cell
                        // is light green unless flagged.
                        style_str = "lightgreen";
                        
                        if (if_removed == "1")
                        {
                            style_str = "yellow";
                        }                        

                        html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                        html_rf.Append("<table style='border:0px;'>");

                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                        html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                        html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        html_rf.Append(DBfunc.DBNull_str(dv[ii]["PD_ms_input"], ""));
                        html_rf.Append("</td></tr>");


                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                        html_rf.Append(ResultDifferenceSet);
                        html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                        html_rf.Append("</table>");
                        html_rf.Append("</td>");
                    }
                }
                #endregion

                #region write PRI_ms
                // PRI uses the same cell layout with check code 2 and the PRI_ms line's exclusion
                // flag.
                dv_removed_line.RowFilter = " CSE_code='" + CSE_code + "'  and duration_code='PRI_ms' ";
                if_removed = DBfunc.DBNull_str(dv_removed_line[0]["if_removed"], "");

                if (general.IsNumeric(DBfunc.DBNull_str(dv[ii]["PRI_ms_input"], "")) == false)
                {
                    style_str = "#EEEEEE";
                    // Called only to fill the static standard and allowance for the PRI cell; its
                    // result is not used.
                    check_if_value_normal(CSE_code, 2, 0);
                    
                    if (if_removed == "1") { style_str = "yellow"; }
                    
                    html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                    html_rf.Append("<table style='border:0px;'>");

                    html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                    html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                    html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                    html_rf.Append("N/A");
                    html_rf.Append("</td></tr>");


                    html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                    html_rf.Append("&nbsp;");
                    html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                    html_rf.Append("</table>");
                    html_rf.Append("</td>");
                }
                else
                {
                    decimal testvalue = Convert.ToDecimal(DBfunc.DBNull_str(dv[ii]["PRI_ms_input"], ""));
                  
                    // PRI also allows ±10, and exactly 10 still counts as within range.
                    if (check_if_value_normal(CSE_code, 2, testvalue) == false)
                    {
                        style_str = "pink";
                        
                        if (if_removed == "1")
                        {
                            style_str = "yellow";
                        }
                        
                        html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                        html_rf.Append("<table style='border:0px;'>");

                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                        html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                        html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        html_rf.Append(DBfunc.DBNull_str(dv[ii]["PRI_ms_input"], ""));
                        html_rf.Append("</td></tr>");


                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                        html_rf.Append(ResultDifferenceSet);
                        html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                        html_rf.Append("</table>");

                        html_rf.Append("</td>");
                    }
                    else
                    {
                        style_str = "lightgreen";
                        
                        if (if_removed == "1")
                        {
                            style_str = "yellow";
                        }
                        
                        html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                        html_rf.Append("<table style='border:0px;'>");

                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                        html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                        html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        html_rf.Append(DBfunc.DBNull_str(dv[ii]["PRI_ms_input"], ""));
                        html_rf.Append("</td></tr>");


                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                        html_rf.Append(ResultDifferenceSet);
                        html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                        html_rf.Append("</table>");
                        html_rf.Append("</td>");
                    
                    }

                }
                #endregion

                #region write QRSD_ms
                // QRSD uses the same cell layout with check code 3 and the QRSD_ms line's
                // exclusion flag.
                dv_removed_line.RowFilter = " CSE_code='" + CSE_code + "'  and duration_code='QRSD_ms' ";
                if_removed = DBfunc.DBNull_str(dv_removed_line[0]["if_removed"], "");

                if (general.IsNumeric(DBfunc.DBNull_str(dv[ii]["QRSD_ms_input"], "")) == false)
                {
                    style_str = "#EEEEEE";
                    // Called only so the static fields hold this record's QRSD standard before the
                    // cell is written.
                    check_if_value_normal(CSE_code, 3, 0);
                    
                    if (if_removed == "1") { style_str = "yellow"; }
                    
                    html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                    html_rf.Append("<table style='border:0px;'>");

                    html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                    html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                    html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                    html_rf.Append("N/A");
                    html_rf.Append("</td></tr>");


                    html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                    html_rf.Append("&nbsp;");
                    html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + "; font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                    html_rf.Append("</table>");
                    html_rf.Append("</td>");
                }
                else
                {
                    decimal testvalue = Convert.ToDecimal(DBfunc.DBNull_str(dv[ii]["QRSD_ms_input"], ""));
                    
                    // QRSD also allows ±10 around the standard.
                    if (check_if_value_normal(CSE_code, 3, testvalue) == false)
                    {
                        style_str = "pink";
                        
                        if (if_removed == "1")
                        {
                            style_str = "yellow";
                        }
                        
                        html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                        html_rf.Append("<table style='border:0px;'>");

                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                        html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                        html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        html_rf.Append(DBfunc.DBNull_str(dv[ii]["QRSD_ms_input"], ""));
                        html_rf.Append("</td></tr>");


                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                        html_rf.Append(ResultDifferenceSet);
                        html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                        html_rf.Append("</table>");

                        html_rf.Append("</td>");
                    }
                    else
                    {
                        style_str = "lightgreen";
                        
                        if (if_removed == "1")
                        {
                            style_str = "yellow";
                        }
                        
                        html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                        html_rf.Append("<table style='border:0px;'>");

                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                        html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                        html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        html_rf.Append(DBfunc.DBNull_str(dv[ii]["QRSD_ms_input"], ""));
                        html_rf.Append("</td></tr>");


                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                        html_rf.Append(ResultDifferenceSet);
                        html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + "; font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                        html_rf.Append("</table>");

                        html_rf.Append("</td>");
                    }
                }
                #endregion

                #region write QT_ms
                // QT uses the same cell layout with check code 4. The check gives QT a wider
                // allowance of 25.
                dv_removed_line.RowFilter = " CSE_code='" + CSE_code + "'  and duration_code='QT_ms' ";
                if_removed = DBfunc.DBNull_str(dv_removed_line[0]["if_removed"], "");

                if (general.IsNumeric(DBfunc.DBNull_str(dv[ii]["QT_ms_input"], "")) == false)
                {
                    style_str = "#EEEEEE";
                    // Called only so the static fields hold the QT standard and the ±25 allowance
                    // for the cell.
                    check_if_value_normal(CSE_code, 4, 0);
                    if (if_removed == "1") { style_str = "yellow"; }
                    html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                    html_rf.Append("<table style='border:0px;'>");

                    html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                    html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                    html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                    html_rf.Append("N/A");
                    html_rf.Append("</td></tr>");


                    html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                    html_rf.Append("&nbsp;");
                    html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                    html_rf.Append("</table>");
                    html_rf.Append("</td>");
                }
                else
                {
                    decimal testvalue = Convert.ToDecimal(DBfunc.DBNull_str(dv[ii]["QT_ms_input"], ""));
                    
                    // Example: a QT standard of 400 and an input of 420 differ by 20, which is
                    // within 25, so the cell is light green unless flagged.
                    if (check_if_value_normal(CSE_code, 4, testvalue) == false)
                    {
                        style_str = "pink";
                        
                        if (if_removed == "1")
                        {
                            style_str = "yellow";
                        }
                        
                        html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                        html_rf.Append("<table style='border:0px;'>");

                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                        html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                        html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        html_rf.Append(DBfunc.DBNull_str(dv[ii]["QT_ms_input"], ""));
                        html_rf.Append("</td></tr>");


                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                        html_rf.Append(ResultDifferenceSet);
                        html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                        html_rf.Append("</table>");

                        html_rf.Append("</td>");
                    }
                    else
                    {
                        style_str = "lightgreen";
                        
                        if (if_removed == "1")
                        {
                            style_str = "yellow";
                        }
                        
                        html_rf.Append("<td align='left' style='background-color:" + style_str + ";'>");
                        html_rf.Append("<table style='border:0px;'>");

                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align: text-top;'>");
                        html_rf.Append("[" + StandardValueSet.ToString() + "<br/>\n±" + allow_difference_show.ToString() + "]");
                        html_rf.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        html_rf.Append(DBfunc.DBNull_str(dv[ii]["QT_ms_input"], ""));
                        html_rf.Append("</td></tr>");


                        html_rf.Append("<tr><td style='border:0px;background-color:" + style_str + ";font-size:9px;vertical-align:text-bottom;'>");
                        html_rf.Append(ResultDifferenceSet);
                        html_rf.Append("</td><td style='width:60%;border:0px;background-color:" + style_str + ";font-size:10px;font-weight: bold;'>" + "&nbsp;" + "</td></tr>");
                        html_rf.Append("</table>");
                        html_rf.Append("</td>");
                    }
                }
                #endregion


                // Closes the record row after all four interval cells.
                html_rf.Append("</tr>");
            }

            html_rf.Append("</tfoot>");
            html_rf.Append("</table>");

            return html_rf.ToString();
        }

        /// <summary>
        /// Renders every line of one duration code, showing input, standard, absolute difference,
        /// exclusion flag and a possible-abnormal marker. When export_to_file is false, it appends
        /// a floating back link.
        /// </summary>
        public static string get_html_master_line_report(string duration_code, bool export_to_file, string PassDate)
        {
            // Loads the static standard view that check_if_value_normal needs for the abnormal
            // column below.
            standard_dv = DBfunc.db_getDV(" select * from aid03_test_standard ");

            StringBuilder html_M_rf = new StringBuilder();
            // Quotes in the duration code are doubled for the SQL literal, and rows are ordered by
            // sequence.
            DataView dv = DBfunc.db_getDV(" select * from aid03_test_result_master_line  where duration_code='"+duration_code.Replace("'", "''")+"'  order by sequence ");
            html_M_rf.Append("<div class='pagebreak'>&nbsp;</div>");

            html_M_rf.Append("<table width='100%' border='1'>");
            html_M_rf.Append("<caption>");
            html_M_rf.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Detail:" + duration_code.Replace("_", " "));
            if (PassDate != "")
            {
                html_M_rf.Append("<br/>Report Date:" + PassDate);
            }
            html_M_rf.Append("</caption>");
            html_M_rf.Append("<thead>");
            html_M_rf.Append("<tr class='odd'>");
            html_M_rf.Append("<td class='column1'>");
            html_M_rf.Append("Index");
            html_M_rf.Append("</td>");
            html_M_rf.Append("<th class='column1' scope='col'>");
            html_M_rf.Append("CSE code");
            html_M_rf.Append("</th>");
            html_M_rf.Append("<th class='column1' scope='col'>");
            html_M_rf.Append("Testing Enter Value");
            html_M_rf.Append("</th>");
            html_M_rf.Append("<th class='column1' scope='col'>");
            html_M_rf.Append("Standard Value");
            html_M_rf.Append("</th>");
            html_M_rf.Append("<th class='column1' scope='col'>");
            html_M_rf.Append("Absolute Result Difference");
            html_M_rf.Append("</th>");
            html_M_rf.Append("<th class='column1' scope='col'>");
            html_M_rf.Append("If Excluded");
            html_M_rf.Append("</th>");
            html_M_rf.Append("<th class='column1' scope='col'>");
            html_M_rf.Append("Possible Abnormal");
            html_M_rf.Append("</th>");
            html_M_rf.Append("</tr>");
            html_M_rf.Append("</thead>");
            html_M_rf.Append("<tfoot>");
            for (int ii = 0; ii < dv.Count; ii++)
            {
                // Read once per row to blank the input and difference cells of lines step01 stored
                // without valid input.
                string if_entered_valid = DBfunc.DBNull_str(dv[ii]["if_entered_valid"], "");

                if (ii % 2 == 1) { html_M_rf.Append("<tr class='odd'>"); }
                else { html_M_rf.Append("<tr>"); }
                html_M_rf.Append("<th scope='row' class='column1' align='right' >");
                // The index column is a 1-based row counter, not the line's aid.
                html_M_rf.Append((ii + 1).ToString());
                html_M_rf.Append("</th>");
                html_M_rf.Append("<td align='right'>");
                html_M_rf.Append(DBfunc.DBNull_str(dv[ii]["CSE_code"], ""));
                html_M_rf.Append("</td>");
                html_M_rf.Append("<td align='right'>");
                // Lines without valid input hold "0" from step01, so a blank is shown instead of
                // that placeholder.
                if (if_entered_valid == "0")
                {
                    html_M_rf.Append("&nbsp;");
                }
                else
                {
                    html_M_rf.Append(DBfunc.DBNull_str(dv[ii]["testing_input_value"], ""));
                }
                html_M_rf.Append("</td>");
                html_M_rf.Append("<td align='right'>");

                // The stored standard is shown even when no input was entered.
                html_M_rf.Append(DBfunc.DBNull_str(dv[ii]["compare_standard_value"], ""));
                html_M_rf.Append("</td>");
                html_M_rf.Append("<td align='right'>");
                if (if_entered_valid == "0")
                {
                    html_M_rf.Append("&nbsp;");
                }
                else
                {
                    html_M_rf.Append(DBfunc.DBNull_str(dv[ii]["result_difference_absolute"], ""));
                }

                html_M_rf.Append("</td>");
                html_M_rf.Append("<td align='right'>");
                // Flag written by step02. Its value also picks the yellow background of the
                // abnormal cell below.
                string if_removed = DBfunc.DBNull_str(dv[ii]["if_removed"], "");
                if (if_removed == "1")
                {
                    html_M_rf.Append("Yes");
                }
                else { html_M_rf.Append("&nbsp;"); }
                html_M_rf.Append("</td>");

                // Starts as abnormal. Only the checks below can clear it, so a non-numeric
                // testing_input_value is always marked possible abnormal.
                bool if_normal_result = false;


                // Step01 stores "0" for missing inputs, so those lines also reach this branch and
                // are handled by the validity override below.
                if (general.IsNumeric(DBfunc.DBNull_str(dv[ii]["testing_input_value"], "")))
                {
                    string CSE_code = DBfunc.DBNull_str(dv[ii]["CSE_code"], "");
                    decimal pass_value = Convert.ToDecimal(DBfunc.DBNull_str(dv[ii]["testing_input_value"], "0"));
                    int index = 0;
                    // Maps the code to check_if_value_normal's 1 to 4 numbering. Any other code
                    // leaves 0, which matches no case there, so standard and allowance stay 0 and
                    // only an input of 0 counts as normal.
                    switch (duration_code)
                    {
                        case "PD_ms":
                            index=1;
                            break;

                        case "PRI_ms":
                            index =2;
                            break;

                        case "QRSD_ms":
                            index=3;
                            break;

                        case "QT_ms":
                            index=4;
                            break;
                    }


                    // The same ±10 or ±25 tolerance used to color the line report decides the
                    // marker here.
                    if (check_if_value_normal(CSE_code, index, pass_value) == true)
                    {
                        if_normal_result = true;
                    }

                    // Lines without valid input are never marked, whatever the tolerance check
                    // returned for their placeholder 0.
                    if (DBfunc.DBNull_str(dv[ii]["if_entered_valid"], "") == "0")
                    {
                        if_normal_result = true;
                    }        
                }



                // Abnormal lines step02 already flagged are shown in yellow instead of pink,
                // matching the line report's colors.
                if (if_normal_result == false)
                {
                    if (if_removed == "1")
                    {
                        html_M_rf.Append("<td align='left' style='background-color:yellow;'>");
                    }
                    else
                    {
                        html_M_rf.Append("<td align='left' style='background-color:pink;'>");
                    }
                    html_M_rf.Append("possible abnormal");
                    html_M_rf.Append("</td>");
                }
                else
                {
                    html_M_rf.Append("<td align='left'>");
                    html_M_rf.Append("&nbsp;");
                    html_M_rf.Append("</td>");
                }
                html_M_rf.Append("</tr>");
            }

            html_M_rf.Append("</tfoot>");
            html_M_rf.Append("</table>");
            // The back link is added only for on-screen output, not for exported files.
            if (export_to_file == false)
            {
                string step = "3";
                // Returns to the step 3 page without a duration_code, unlike the summary's Detail
                // links.
                string RCO_string = general.http_start_location() + "?testing_master_aid=" + step;
                html_M_rf.Append("<div id='staticcontent' style='position:absolute; border:1px solid #B0C4DE; background-color: #F5FFFA; width: 135px;'>");
                html_M_rf.Append("<a href='"+RCO_string+"'>Back To Previous Page<a/>");         
                html_M_rf.Append("</div>");
            }
            return html_M_rf.ToString();
        }

        /// <summary>
        /// Returns true when the absolute difference between pass_value and the CSE code's standard
        /// for interval type 1 to 4 is within the allowance. As a side effect it stores the
        /// standard, allowance and signed difference in the static fields.
        /// </summary>
        static bool check_if_value_normal(string CSE_code, int pass_ms_type, decimal pass_value)
        {
            // Needs the static standard_dv loaded by a report method first, and leaves it filtered
            // to this CSE code.
            standard_dv.RowFilter = " CSE_code='" + CSE_code + "' ";
            decimal allow_difference = new decimal();
            decimal standard_value = new decimal();

            // Exactly one matching standard row is required. With none or duplicates the method
            // returns false and leaves all three static fields holding earlier values.
            if (standard_dv.Count==1)
            {             

                switch (pass_ms_type)
                { 
                    case 1:
                        // PD, PRI and QRSD each get an allowance of 10.
                        allow_difference = new decimal(10);
                        standard_value= Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["PD_ms_standard"], "0"));
                        StandardValueSet = standard_value;
                        break;
                    case 2:
                        allow_difference = new decimal(10);
                        standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["PRI_ms_standard"], "0"));
                        StandardValueSet = standard_value;
                        break;
                    case 3:
                        allow_difference = new decimal(10);
                        standard_value= Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["QRSD_ms_standard"], "0"));
                        StandardValueSet = standard_value;
                        break;
                    case 4:
                        // QT gets the wider allowance of 25.
                        allow_difference = new decimal(25);
                        standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["QT_ms_standard"], "0"));
                        StandardValueSet = standard_value;
                        break;

                }

                // Set even for a type outside 1 to 4, where the allowance stays 0 and
                // StandardValueSet keeps its previous value.
                allow_difference_show = allow_difference;

                // Signed difference, stored before the sign is dropped. For example, 420 - 400
                // stores 20 and 88 - 100 stores -12.
                decimal difference = pass_value - standard_value;
                ResultDifferenceSet = difference;
                if (difference < 0) { difference = difference * decimal.MinusOne; }
                // The bound is inclusive: a PD input of 110 against a standard of 100 still counts
                // as normal.
                if (difference <= allow_difference)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            
            }

            // Reached only when the CSE code has no standard row or more than one.
            return false;        
        }

    }
}
