/*
 * Scores a test run's four interval inputs (PD, PRI, QRSD and QT) against standards kept per CSE
 * code, then renders the outcome as HTML. Step 01 queues one aid03_test_result_master_line update
 * per aid03_test record and interval, holding the signed and absolute difference. Step 02 flags
 * the largest absolute differences as removed. Step 03 recounts lines and derives mean, sample
 * standard deviation and an S, F or N code for each aid03_test_result_master row. Writes are
 * batched as SQL strings into one DBfunc.DB_doCommandS call per method. The report methods load
 * the static standard_dv before calling check_if_value_normal, which leaves its standard,
 * tolerance and difference in static fields for display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using evteRio;
using System.Data;
using System.Text;
using MECG;

// ------------------------------------------------------------------------------
// 
//    'add=DB'     = Database related code
//    'add=file'   = File  related code
//    'add=HTML'   = HTML  related code
//    'result=OK'  = Put to Test result ok
//    'result=NG'  = Put to Test result fail
// 
// ---------[   aid03_test_report   ]-----------------------------------------

namespace MECG
{
   /// <summary>
   /// Holds no instance state and every member is static, so the cached standard_dv and the three
   /// display fields are shared by all callers of the report methods.
   /// </summary>
   class aid03_test_report
    {

       /// <summary>
       /// Standard value from the most recent check_if_value_normal call that found exactly one
       /// standard row. The transformation report prints it as the first number of each cell's
       /// bracketed range.
       /// </summary>
       private static decimal StandardValueSet = 0;
       /// <summary>
       /// Signed input minus standard from the most recent check_if_value_normal call that found
       /// one standard row, kept before the sign is dropped. For example, input 88 against standard
       /// 100 stores -12. It is printed under each cell's range.
       /// </summary>
       private static decimal ResultDifferenceSet = 0;
       /// <summary>
       /// Tolerance chosen by the most recent check_if_value_normal call that found one standard
       /// row: 10 for types 1 to 3, 25 for type 4, and 0 for any other type. It is printed after
       /// the ± in the transformation report.
       /// </summary>
       private static decimal allow_difference_show = 0;
       /// <summary>
       /// Holds the aid03_test_standard rows loaded by get_html_line_report_transformation and
       /// get_html_master_line_report. check_if_value_normal filters this view by CSE code, so one
       /// of those two methods must run first; until then the field is null.
       /// </summary>
       private static DataView standard_dv;

       /// <summary>
       /// Returns an empty string on success, otherwise an error text. The master rows are reset
       /// first; if that batch fails, nothing else is read or written. The line updates then go out
       /// as a single batch, so 100 scored records produce 400 statements in one DB_doCommandS
       /// call.
       /// </summary>
       public static string master_line_process_step01()
       {
           string code_line = "";
           //add=DB
           //delete all excluded_records_standard in aid03_test_result_master
           code_line = update_exclude_standard_record();

           // A non-empty text from the reset means its batch failed. It is passed up unchanged, so
           // the caller sees its step0 prefix.
           if (code_line != "")
           {
               return code_line;
           }

            //use to save SQL command
           ArrayList sysarray_sql = new ArrayList();

           // Get_SQL first holds the select and is then reused for each generated update
           // statement.
           string Get_SQL;
           Get_SQL = "";

           //add=DB
           DataView dv_standard = new DataView();
           string SQLdv_Standard = " select * from aid03_test_standard ";
           // Loaded once for the whole loop. get_standard narrows this view by CSE code on every
           // call by replacing its RowFilter.
           dv_standard = DBfunc.db_getDV(SQLdv_Standard);

         
           int i, j;
           // Only aid03_test rows with record_line=0 are scored.
           Get_SQL = " select * from aid03_test where record_line=0 ";

           string result_duration_code, result_CSE_code, result_testing, result_testing_code;
          
           DataView dv = DBfunc.db_getDV(Get_SQL);

           // The outer loop walks the test records and the inner loop the four intervals. j is
           // both the selector in the switch below and the index passed to get_standard, so both
           // switches must keep the same order: 0=PD, 1=PRI, 2=QRSD, 3=QT.
           for (i = 0; i < (int)dv.Count; i++)
           {
               for (j = 0; j < 4; j++) //4 kind result
               {
                   result_duration_code = general.eJetMicro_SystemVariable_null_string();
                   result_CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                   // Reset for each interval so a value from the previous j cannot carry into a
                   // case the switch does not set.
                   result_testing = "";
                   result_testing_code = "";
                   switch (j)
                   {
                       case 0: //PD_ms
                           result_testing = DBfunc.DBNull_str(dv[i]["PD_ms_input"], "");
                           result_testing_code = "PD_ms";
                           break;
                       case 1: //PRI_ms
                           result_testing = DBfunc.DBNull_str(dv[i]["PRI_ms_input"], "");
                           result_testing_code = "PRI_ms";
                           break;
                       case 2: //QRSD_ms
                           result_testing = DBfunc.DBNull_str(dv[i]["QRSD_ms_input"], "");
                           result_testing_code = "QRSD_ms";
                           break;
                       case 3: //QT_ms
                           result_testing = DBfunc.DBNull_str(dv[i]["QT_ms_input"], "");
                           result_testing_code = "QT_ms";
                           break;
                   } // Select Case
                   //check if valid
                   string if_valid = "1";

                   // by CSE_code and index
                   string Standard = get_standard(dv_standard, result_CSE_code, j);

                   // Both differences default to "0" and stay so when the input is not numeric.
                   string difference = "0";
                   string difference_absolute = "0";

                   // A blank or non-numeric input is recorded as value "0" with if_valid "0"
                   // rather than skipped, so every record still yields four line updates.
                   if (!general.IsNumeric(result_testing))
                   {
                       result_testing = "0";
                       if_valid = "0";
                   }
                   else
                   {
                       decimal testing_value = System.Convert.ToDecimal(result_testing);
                       // Standard is "0" when get_standard finds no row for the CSE code, so the
                       // difference then equals the input itself.
                       decimal stan_value = System.Convert.ToDecimal(Standard);
                       // The signed difference keeps the direction: input 95 against standard 100
                       // gives -5, while the absolute copy below becomes 5.
                       decimal temp_difference = testing_value - stan_value;
                       difference = temp_difference.ToString();
                       difference_absolute = temp_difference.ToString();
                       if (temp_difference < 0)
                       {
                           difference_absolute = (temp_difference * -1).ToString();
                       }
                   }

                   // if_removed is sent as "0" here; update_exclued_data is where "1" is sent for
                   // the lines picked for exclusion.
                   string if_removed = "0";
                   string remark = general.eJetMicro_SystemVariable_null_string();


                   // The update text is only built here; nothing reaches the database until the
                   // whole batch is sent after both loops finish.
                   Get_SQL = db_aid03_test_result_master_line.update(
                       result_duration_code, result_CSE_code, result_testing_code, result_testing, 
                       if_removed, remark, if_valid, Standard, difference, difference_absolute);

                   sysarray_sql.Add(Get_SQL);
               } // j

           } // i

           string[] Sync_SQL;
           // ArrayList.ToArray(typeof(string)) returns an Array whose runtime type is string[],
           // hence the cast.
           Sync_SQL = (string[])sysarray_sql.ToArray(typeof(string));
           string error_message;
           // DB_doCommandS receives every statement of the run at once and reports failure through
           // a non-empty message.
           error_message = DBfunc.DB_doCommandS(Sync_SQL);
           if (error_message != "")
           {
               return " step1 part1 error=" + error_message;
           }

           return "";

       } //master_line_process_step01 

       /// <summary>
       /// Queues one update per aid03_test_result_master row, in sequence order, with test_result
       /// "8". Every other argument except duration_code takes the
       /// general.eJetMicro_SystemVariable_null_string value. Returns "" on success or a text
       /// prefixed " step0 pre update error=".
       /// </summary>
       public static string update_exclude_standard_record()
       {

           //use to save SQL command
           ArrayList sysarray_sql = new ArrayList();
           string Get_SQL;
           Get_SQL = " select * from aid03_test_result_master order by sequence ";

           DataView dv = DBfunc.db_getDV(Get_SQL);

           // With no master rows the list stays empty, but DB_doCommandS is still called with an
           // empty array.
           for (int i = 0; i < (int)dv.Count; i++)
           {
               string duration_code = DBfunc.DBNull_str(dv[i]["duration_code"], "");
               string temp_date = general.eJetMicro_SystemVariable_null_string();
               string start_dt = general.eJetMicro_SystemVariable_null_string();
               string end_dt = general.eJetMicro_SystemVariable_null_string();
               // The same text "8" is the value master_line_process_step02 uses to pick master
               // rows by excluded_records_standard.
               string test_result = "8"; //N/A
               string total_tested_valid_records = CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000; //default
               string excluded_records = general.eJetMicro_SystemVariable_null_string();
               string excluded_records_standard = general.eJetMicro_SystemVariable_null_string();
               string standard_Mean = general.eJetMicro_SystemVariable_null_string();
               string standard_STD = general.eJetMicro_SystemVariable_null_string();
               string result_Mean = general.eJetMicro_SystemVariable_null_string();
               string result_STD = general.eJetMicro_SystemVariable_null_string();
               string result_code = general.eJetMicro_SystemVariable_null_string();
               string remark = general.eJetMicro_SystemVariable_null_string();
               string total_should_tested_records = general.eJetMicro_SystemVariable_null_string();

               
               // Fourteen positional arguments. test_result sits eighth, the same slot step03 uses
               // for its own test_result, so slot meaning is set by
               // db_aid03_test_result_master.update rather than by these local names.
               Get_SQL = db_aid03_test_result_master.update
                   (
                   temp_date, duration_code, result_code, remark, total_should_tested_records, //don't update
                   start_dt, end_dt, //don't update
                   test_result,
                   excluded_records, excluded_records_standard, //don't update
                   standard_Mean,standard_STD,result_Mean,result_STD);
               sysarray_sql.Add(Get_SQL);
           }

           string[] Sync_SQL;
           Sync_SQL = (string[])sysarray_sql.ToArray(typeof(string));
           string error_message;
           error_message = DBfunc.DB_doCommandS(Sync_SQL);
           if (error_message != "")
           {
               return " step0 pre update error=" + error_message;
           }
           else
           {
               return "";
           }  

       }
       /// <summary>
       /// Works out how many line rows to flag as removed for each master row whose
       /// excluded_records_standard is 8, then hands those lines to update_exclued_data. Its only
       /// return is an empty string.
       /// </summary>
       public static string master_line_process_step02()
       {
           // test_result serves here only as the filter value "8" in the query below.
           string test_result = "8"; //N/A
           string total_tested_valid_records = CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000; //default

           string Get_SQL;
           Get_SQL = " select * from aid03_test_result_master where excluded_records_standard=" + test_result + " order by sequence ";
           DataView dv = DBfunc.db_getDV(Get_SQL);

           for (int i = 0; i < (int)dv.Count; i++)
           {
               string duration_code = DBfunc.DBNull_str(dv[i]["duration_code"], "");

               // sql_text doubles single quotes so a duration code containing ' stays inside the
               // SQL literal.
               string Sql_temp = " select * from aid03_test_result_master_line  where duration_code='" + sql_text(duration_code) + "' ";
               DataView dv_detial = DBfunc.db_getDV(Sql_temp);

               // get_total_tested_valid_records counts lines with if_entered_valid=1 and leaves
               // that RowFilter on dv_detial; update_exclued_data clears it before sorting.
               string temp_count = get_total_tested_valid_records(dv_detial).ToString();

               string c1 = DBfunc.DBNull_str(dv[i]["total_should_tested_records"], "");
               string c2 = DBfunc.DBNull_str(dv[i]["excluded_records_standard"], "");
               // Lines to exclude = valid count − (should-test count − excluded_records_standard).
               // For example, 48 valid, 50 should-test and 5 standard-excluded give 48 − (50 − 5)
               // = 3 lines flagged. A result of zero or less leaves the lines untouched.
               int available_exclude_data = Convert.ToInt32(temp_count) - ((Convert.ToInt32(c1))-(Convert.ToInt32(c2)));
           
               //明確得知應該排除幾組後, 開始排除指定的資料!
               update_exclued_data(dv_detial, available_exclude_data);
           }

           return "";
       }

       /// <summary>
       /// Recomputes every master row from its lines and writes all results in one batch. It
       /// returns at the first master row whose total_should_tested_records is non-numeric or does
       /// not match its line count. In that case no statement is sent, including those already
       /// queued for earlier rows.
       /// </summary>
       public static string master_line_process_step03()
       {
           //use to save SQL command
           ArrayList sysarray_sql = new ArrayList();
           string Get_SQL;
           Get_SQL = " select * from aid03_test_result_master order by sequence ";

           // Unlike step02, every master row is processed here, in sequence order.
           DataView dv = DBfunc.db_getDV(Get_SQL);

           for (int i = 0; i < (int)dv.Count; i++)
           {
               string duration_code = DBfunc.DBNull_str(dv[i]["duration_code"], "");
               string Sql_temp = " select * from aid03_test_result_master_line  where duration_code='" + sql_text(duration_code) + "' ";
               DataView dv_detial = DBfunc.db_getDV(Sql_temp);

               //check detail count                
               string totalshouldTestRecords = DBfunc.DBNull_str(dv[i]["total_should_tested_records"], "");
               // The should-test count must be numeric because it drives both the line-count check
               // and excluded_records_standard.
               if (!general.IsNumeric(totalshouldTestRecords))
               {
                   return "error =3847834";
               }

               // The count is taken before any RowFilter is set on dv_detial, so it is the full
               // number of lines for this duration code; 50 expected records need exactly 50
               // lines.
               if (dv_detial.Count != Convert.ToInt32(totalshouldTestRecords))
               {
                   return "error = 93873538 = aid03_test_result_master_line count procedure 2!";
               }

               string temp_date = general.eJetMicro_SystemVariable_null_string();
               // The three helpers used below each replace dv_detial.RowFilter rather than add to
               // it. The valid count uses if_entered_valid=1, the excluded count if_removed=1, and
               // the list for mean and deviation if_removed=0, so their order does not change any
               // result.
               string total_tested_valid_records = get_total_tested_valid_records(dv_detial).ToString();
               string excluded_records = get_excluded_records(dv_detial).ToString();

               string test_result = general.eJetMicro_SystemVariable_null_string();
               
               // Counts the expected lines that were not validly entered: 50 should-test minus 47
               // valid gives 3.
               string excluded_records_standard = (Convert.ToInt32(totalshouldTestRecords) - Convert.ToInt32(total_tested_valid_records)).ToString();
               string excluded_records_result = general.eJetMicro_SystemVariable_null_string();
               string standard_Mean;
               string standard_STD;
            
               string result_Mean;
               string result_STD;
               standard_Mean = DBfunc.DBNull_str(dv[i]["standard_Mean"], "");
               standard_STD = DBfunc.DBNull_str(dv[i]["standard_STD"], "");
               // Mean and sample deviation are taken over result_difference of non-removed lines,
               // each rounded to two decimals. At least one kept numeric difference is needed,
               // since Enumerable.Average throws InvalidOperationException on an empty list.
               result_Mean = Convert.ToString(GetAverage(convert_dv_to_listDouble(dv_detial)));
               result_STD = GetStandardDeviation(convert_dv_to_listDouble(dv_detial)).ToString();
               {
                   // The sign is dropped because the limits are compared as magnitudes, so a mean
                   // of -3.5 is tested as 3.5.
                   decimal resultMean = Convert.ToDecimal(result_Mean);
                   if (resultMean < 0)
                   {
                       resultMean = resultMean * -1;
                   }

                   decimal resultSTD = Convert.ToDecimal(result_STD);
                   if (resultSTD < 0)
                   {
                       resultSTD = resultSTD * -1;
                   }


                   // N stays whenever any expected line is not validly entered; only a complete
                   // set is judged. Example: standard_Mean 10, standard_STD 8, result mean -3.5
                   // and STD 6.2 give 10 ≥ 3.5 and 8 ≥ 6.2, so S. An STD of 8.5 would give F.
                   string result_code = "N";

                   if (Convert.ToInt32(excluded_records_standard) == 0)
                   {
                       // Both limits must hold, and equality counts as a pass. standard_Mean and
                       // standard_STD are read from the master row itself, not from
                       // aid03_test_standard.
                       if ((Convert.ToDecimal(standard_Mean) >= resultMean) && (Convert.ToDecimal(standard_STD) >= resultSTD))
                       {
                           result_code = "S";
                       }
                       else
                       {
                           result_code = "F";
                       }
                   }
                  /*
                  * result_code =
                  * N = N/A, not have valid
                  * F =  Fail
                  * S = Success
                  */
                   string remark = "";
                   // The computed S/F/N code goes in as result_code. test_result here is the
                   // general.eJetMicro_SystemVariable_null_string value.
                   Get_SQL = db_aid03_test_result_master.update(temp_date, duration_code, result_code, remark,
                   totalshouldTestRecords, total_tested_valid_records, excluded_records, test_result,
                   excluded_records_standard, excluded_records_result, standard_Mean, standard_STD, result_Mean, result_STD);

                   sysarray_sql.Add(Get_SQL);

               }
           }

            string[] Sync_SQL;
            Sync_SQL = (string[])sysarray_sql.ToArray(typeof(string));
            string error_message;
            error_message = DBfunc.DB_doCommandS(Sync_SQL);
            // Unlike the other steps, the error text is returned without a prefix.
            if (error_message != "")
            {
                return error_message;
            }
            else
            {
                return "";
            }  
       }

       // ---------[   function   ]----------------------

        private static string sql_text(string value)
        {
            // Doubles each single quote for use inside a quoted SQL literal and turns null into an
            // empty string; ab'c becomes ab''c.
            return (value ?? "").Replace("'", "''");
        }

        private static string html_text(string value)
        {
            // HTML-encodes with WebUtility.HtmlEncode, treating null as empty; "<b>" becomes
            // "&lt;b&gt;".
            return WebUtility.HtmlEncode(value ?? "");
        }

        /// <summary>
        /// Builds the list that GetAverage and GetStandardDeviation work on from the lines of one
        /// duration code.
        /// </summary>
        private static List<double> convert_dv_to_listDouble(DataView dv)
        {
            List<double> myList = new List<double>();

            // Replaces any earlier filter on the passed view and leaves this one in place for
            // later readers of the same view.
            dv.RowFilter = " if_removed=0 ";
            for (int i = 0; i < (int)dv.Count; i++)
            {
                // Non-numeric result_difference values are skipped, so the list can be shorter
                // than the number of kept rows.
                if (general.IsNumeric(DBfunc.DBNull_str(dv[i]["result_difference"], "")))
                {
                    myList.Add(Convert.ToDouble(DBfunc.DBNull_str(dv[i]["result_difference"], "")));
                }
            }

            return myList;
        }

        private static double GetStandardDeviation(List<double> valueList)
        {
            // Fewer than two values give 0, since the n−1 divisor below would be 0 for a single
            // value.
            if (valueList.Count < 2)
            {
                return 0;
            }

            var sumOfSquaresOfDifferences = (double)0;

            double avg = valueList.Average();

            foreach (double val in valueList)
            {
                var value = (double)val;
                sumOfSquaresOfDifferences += Math.Pow(value - avg, 2);
            }
            // Sample deviation (divides by n−1), rounded to two places by formatting with F2 and
            // parsing back. For 2, 4 and 6: the mean is 4, the squares sum to 8, 8/2 = 4, and sqrt
            // gives 2.00.
            double STD = Convert.ToDouble ( Math.Sqrt(sumOfSquaresOfDifferences / (valueList.Count - 1)).ToString("F2"));

            return STD;
        }

        private static double GetAverage(List<double> values)
        {
            // Rounds through an F2 string: 3.456 becomes "3.46" and then 3.46. The list must not
            // be empty.
            return Convert.ToDouble (values.Average().ToString("F2"));// 從一個數值序列中計算出平均值
        }


        /// <summary>
        /// Flags the available_exclude_data lines with the largest result_difference_absolute as
        /// removed and all other lines as kept, sending one update per line. Returns "" or a text
        /// starting " error =4323789 : ". With a count of zero or less no statement is built, so
        /// flags from an earlier run stay as they were.
        /// </summary>
        public static string update_exclued_data(DataView dv, int available_exclude_data)
        {
            //use to save SQL command
            ArrayList sysarray_sql = new ArrayList();

            // Clears the if_entered_valid=1 filter left by get_total_tested_valid_records, so
            // every line of the duration code, valid or not, is sorted and rewritten.
            dv.RowFilter = "";


            

            if (available_exclude_data > 0)
            {
                

                if (dv.Count > 0)
                {
                    // Largest absolute differences come first, so the first N positions are the
                    // ones excluded. With N=2 over 30, 12, 7 and 3, the rows holding 30 and 12 are
                    // flagged.
                    dv.Sort = " result_difference_absolute desc "; //this is data structure by difference descend
                }

                for (int i = 0; i < (int)dv.Count; i++)
                {
                    // Only CSE_code, duration_code and if_removed come from the row or the loop;
                    // the other arguments take the general.eJetMicro_SystemVariable_null_string
                    // value.
                    string result_duration_code = general.eJetMicro_SystemVariable_null_string();
                    string CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                    string duration_code = DBfunc.DBNull_str(dv[i]["duration_code"], "");
                    string result_testing_code = general.eJetMicro_SystemVariable_null_string();
                    string if_removed = "0" ;
                    string remark = general.eJetMicro_SystemVariable_null_string();
                    string result_difference = general.eJetMicro_SystemVariable_null_string();
                    string result_difference_absolute = general.eJetMicro_SystemVariable_null_string();
                    string if_entered_valid = general.eJetMicro_SystemVariable_null_string();
                    string testing_input_value = general.eJetMicro_SystemVariable_null_string();

                    // If N exceeds the line count, every line is flagged.
                    if (i < available_exclude_data)
                    {
                        if_removed = "1";
                    }


                    // In this call the third argument is duration_code, whereas step01 passes the
                    // testing code in that slot of the same update method.
                    string Get_SQL = db_aid03_test_result_master_line.update(result_duration_code, CSE_code, duration_code,
                    result_testing_code, if_removed, remark, result_difference, result_difference_absolute,
                    if_entered_valid, testing_input_value);

                    sysarray_sql.Add(Get_SQL);
                }
                
            } // if available_exclude_data>0

             string[] Sync_SQL;
             Sync_SQL = (string[])sysarray_sql.ToArray(typeof(string));
             string error_message;
             error_message = DBfunc.DB_doCommandS(Sync_SQL);
             if (error_message != "")
             {
                 return " error =4323789 : " + error_message;
             }

            return "";
        }

        /// <summary>
        /// Counts lines with if_entered_valid=1 and leaves that RowFilter on the view, which later
        /// users of the same view must replace or clear.
        /// </summary>
        private static int get_total_tested_valid_records(DataView dv)
        {
            dv.RowFilter = " if_entered_valid=1 ";

            return dv.Count;          
        }

        /// <summary>
        /// Counts lines with if_removed=1, replacing any earlier filter on the view.
        /// </summary>
        private static int get_excluded_records(DataView dv)
        {
            dv.RowFilter = " if_removed=1 ";

            return dv.Count;
        }

        /// <summary>
        /// Returns, as a string, the standard for one CSE code and interval index 0 to 3 (PD, PRI,
        /// QRSD, QT), taken from the first matching row. Returns "0" when no row matches and "" for
        /// an index outside 0 to 3. The CSE code goes into the RowFilter unchanged.
        /// </summary>
        private static string get_standard(DataView dv,string CSE_code, int Pms_code_index)
        {
            dv.RowFilter = " CSE_code='"+CSE_code+"' ";

            if (dv.Count <= 0)
            {
                return "0";
            }
            else
            {
                string standard = "";

                switch (Pms_code_index)
                {
                    case 0: //PD_ms
                        standard =DBfunc.DBNull_str(dv[0]["PD_ms_standard"], "");
                        break;
                    case 1: //PRI_ms
                        standard = DBfunc.DBNull_str(dv[0]["PRI_ms_standard"], "");
                        break;
                    case 2: //QRSD_ms
                        standard = DBfunc.DBNull_str(dv[0]["QRSD_ms_standard"], "");
                        break;
                    case 3: //QT_ms
                        standard = DBfunc.DBNull_str(dv[0]["QT_ms_standard"], "");
                        break;
                } // Select Case

                return standard;
            }
        }

        //for use of web enterface show
        public static string getHtmlSummary(bool export_to_file, string PassDate)
        {
            StringBuilder sb = new StringBuilder();
            //add=DB
            string Get_SQL = " select * from aid03_test_result_master order by sequence ";
            DataView dv = DBfunc.db_getDV(Get_SQL);

            if (!export_to_file)
            {
                // The div is styled display:none and is emitted only for on-screen output.
                sb.Append("<div id='staticcontent' style='display:none; position:absolute; border:1px solid black; background-color: lightyellow; width: 135px;'>");
                sb.Append("This content stays afloat and always in view, even if you scroll the page.");
                sb.Append("</div>");
            }


            sb.Append("<table width='100%' border='1'>");
            sb.Append("<caption class='summary'>");
            sb.Append("[" + html_text(CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global) + "] <br/>Testing Result Summary");
            // An empty PassDate leaves out the report date line.
            if (PassDate != "")
            {
                sb.Append("<br/>Report Date:" + html_text(PassDate));
            }

            sb.Append("</caption>");
            sb.Append("<thead>");
            sb.Append("<tr class='odd'>");
            sb.Append("<td class='column1'>");
            sb.Append("Index");
            sb.Append("</td>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Testing Item");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Testing Result");
            sb.Append("</th>");

            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Already Tested Record");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Excluded Record");
            sb.Append("</th>");
            
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Acceptable mean difference");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Testing mean difference");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Acceptable standard deviation");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Testing standard deviation");
            sb.Append("</th>");

            // The header Detail column uses the same condition as each row's Detail cell, keeping
            // header and rows at the same column count.
            if (!export_to_file)
            {
                sb.Append("<th class='column1' scope='col'>");
                sb.Append("Detail");
                sb.Append("</th>");
            }

            sb.Append("</tr>");
            sb.Append("</thead>");

           

            sb.Append("<tfoot>");
            // Rows go inside tfoot. Odd indexes get the "odd" class, so striping starts on the
            // second row.
            for (int i = 0; i < (int)dv.Count; i++)
            {
                if (i % 2 == 1)
                {
                    sb.Append("<tr class='odd'>");
                }
                else
                {
                    sb.Append("<tr>");
                }
                sb.Append("<th scope='row' class='column1' align='right' >");
                // The master row's aid column is what appears under Index.
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["aid"], "")));//Index
                sb.Append("</th>");
                sb.Append("<td align='left'>");
                // Underscores become spaces, so PD_ms shows as "PD ms".
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["duration_code"], "").Replace("_", " ")));//系项
                sb.Append("</td>");
                string test_result = DBfunc.DBNull_str(dv[i]["test_result"], "");
                // Only the exact texts F and S get a color; N, blank or any other value shows N/A.
                switch(test_result)
                {
                    case "F":

                        sb.Append("<td align='left' style='background-color:pink;font-weight: bold;'>");
                        sb.Append("Fail!");//测试结果
                        break;
                    case "S":

                        sb.Append("<td align='left' style='background-color:LightGreen;font-weight: bold;'>");
                        sb.Append("Success!");//测试结果
                        break;
                    case "N":
                    default:
                        sb.Append("<td align='left'  style='font-weight: bold;'>");
                        sb.Append("N/A");//测试结果
                        break;
                } 
                    
                sb.Append("</td>");
                sb.Append("<td align='right'>");
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["total_tested_valid_records"], "")));//已检测笔数/组
                sb.Append("</td>");
                sb.Append("<td align='right'>");
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["excluded_records"], "")));//扣除笔数/组
                sb.Append("</td>");
                
                sb.Append("<td align='right'>");
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["standard_Mean"], "")));
                sb.Append("</td>");
                sb.Append("<td align='right'>");
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["result_Mean"], "")));//检测结果差
                sb.Append("</td>");
                sb.Append("<td align='right'>");
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["standard_STD"], "")));//共同标准差
                sb.Append("</td>");
                sb.Append("<td align='right'>");
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["result_STD"], "")));
                sb.Append("</td>");
                if (!export_to_file)
                {
                    sb.Append("<td align='right'>");
                    // The link targets general.http_start_location() with testing_master_aid 3 and
                    // the escaped duration code. The whole URL is then HTML-encoded for the
                    // attribute. get_html_master_line_report's back link uses the same aid.
                    string testing_master_aid = "3";
                    string duration_code = DBfunc.DBNull_str(dv[i]["duration_code"], "");
                    string url = general.http_start_location() + "?testing_master_aid=" + testing_master_aid + "&duration_code=" + Uri.EscapeDataString(duration_code);
                    sb.Append("<a href='" + html_text(url) + "'>Detail<a/>");
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }

            sb.Append("</tfoot>");
            sb.Append("</table>");
      
            return sb.ToString();

        }

        //for use of page transform
        public static string get_html_line_report_transformation(string PassDate)
        {
            // bridShow holds the cell background: #EEEEEE for a non-numeric input, pink when out
            // of range, lightgreen when in range, and yellow overriding all three when the line is
            // flagged removed.
            string bridShow = "";
           
            //add=DB
            string Get_SQL = " select * from aid03_test_standard ";
            standard_dv = DBfunc.db_getDV(Get_SQL);
            string Sql_temp;
            Sql_temp = " select * from aid03_test_result_master_line ";
            // All line rows are loaded in one query, and each cell narrows this view by RowFilter
            // instead of querying again.
            DataView dv_line = DBfunc.db_getDV(Sql_temp);

           

            StringBuilder sb = new StringBuilder();
         
            Get_SQL = " select * from aid03_test where record_line=0 order by sequence ";
            // Uses the same record_line=0 set that step01 scores, in sequence order.
            DataView dv = DBfunc.db_getDV(Get_SQL);
            // The pagebreak div separates this table from what precedes it when printed.
            sb.Append("<div class='pagebreak'>&nbsp;</div>"); //print separator!
            sb.Append("<table width='100%' border='1'>");
            sb.Append("<caption>");
            sb.Append("[" + html_text(CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global) + "] <br/>Testing Result Summary");
            if (PassDate != "")
            {
                sb.Append("<br/>Report Date:" + html_text(PassDate));//PassDate
            }
            sb.Append("</caption>");
            sb.Append("<thead>");
            sb.Append("<tr class='odd'>");
            sb.Append("<td class='column1'>");
            sb.Append("Index");
            sb.Append("</td>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("PD ms");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("PRI ms");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("QRSD ms");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("QT ms");
            sb.Append("</th>");
          
          

            sb.Append("</tr>");
            sb.Append("</thead>");

            sb.Append("<tfoot>");
            for (int i = 0; i < (int)dv.Count; i++)
            {
                if (i % 2 == 1)
                {
                    sb.Append("<tr class='odd'>");
                }
                else
                {
                    sb.Append("<tr>");
                }
                sb.Append("<th scope='row' class='column1' align='right' >");
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["CSE_code"], "")));//Index
                sb.Append("</th>");

                //add PDms PRIms QRSDms QTms
                string Search_CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                string IfRemoved = "";
                // Reads if_removed from the first line matching this CSE code and PD_ms. The line
                // table must hold a row for each record and interval shown here.
                dv_line.RowFilter = " CSE_code='" + Search_CSE_code + "'  and duration_code='PD_ms' ";
                IfRemoved = DBfunc.DBNull_str(dv_line[0]["if_removed"], "");

                // check_if_value_normal is not called for a non-numeric input, so the range,
                // tolerance and difference printed in this cell come from the static fields as the
                // most recent call left them.
                if (!general.IsNumeric(DBfunc.DBNull_str(dv[i]["PD_ms_input"], "")))
                {
                    //ignore test value error
                    bridShow= "#EEEEEE";
                    if (IfRemoved == "1")
                    {
                        bridShow = "yellow";
                    }
                    sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");
                    //add normal range
                    sb.Append("<table style='border:0px;'>");
                    sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                    // The bracket shows standard and ± tolerance; the lower row shows the signed
                    // difference.
                    sb.Append("["+(StandardValueSet)+"<br/>\n±"+allow_difference_show+"]");
                    sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                    sb.Append("N/A"); //測試結果
                    sb.Append("</td></tr>");
                    sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                    sb.Append((ResultDifferenceSet)+"");
                    sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                    sb.Append("</table>");

                    sb.Append("</td>");
                  
                }
                else //check valid or not!
                {

                    decimal PD_ms_input = System.Convert.ToDecimal( DBfunc.DBNull_str(dv[i]["PD_ms_input"], ""));

                    // Type 1 selects PD_ms and its 10 ms tolerance, and the call sets the static
                    // fields printed below. Standard 100 with input 108 gives a difference of 8 ≤
                    // 10, so the cell is green.
                    if (!check_if_value_normal(Search_CSE_code, 1, PD_ms_input))
                    {
                        //add red color
                        bridShow = "pink";
                        if (IfRemoved == "1")
                        {
                            bridShow = "yellow";
                        }
                        sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                        //add normal range
                        sb.Append("<table style='border:0px;'>"); 
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                        sb.Append("[" + (StandardValueSet)  + "<br/>\n±" + allow_difference_show  + "]");
                        sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        sb.Append(DBfunc.DBNull_str(dv[i]["PD_ms_input"], ""));
                        sb.Append("</td></tr>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                        sb.Append((ResultDifferenceSet) + "");
                        sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                        sb.Append("</table>");

                        sb.Append("</td>");
                    }
                    else
                    {
                        //add green color
                        bridShow = "lightgreen";
                        if (IfRemoved == "1")
                        {
                            bridShow = "yellow";
                        }
                        sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                        //add normal range
                        sb.Append("<table style='border:0px;'>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                        sb.Append("[" + (StandardValueSet) + "<br/>\n±" + allow_difference_show  + "]");
                        sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        sb.Append(DBfunc.DBNull_str(dv[i]["PD_ms_input"], ""));
                        sb.Append("</td></tr>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                        sb.Append((ResultDifferenceSet) + "");
                        sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                        sb.Append("</table>");

                        sb.Append("</td>");
                    }
                }//if(!general.IsNumeric(test_result))


                //PRIms             
                dv_line.RowFilter = " CSE_code='" + Search_CSE_code + "'  and duration_code='PRI_ms' ";
                // Same lookup for PRI_ms; a missing line row for this CSE code cannot be indexed.
                IfRemoved = DBfunc.DBNull_str(dv_line[0]["if_removed"], "");
                if (!general.IsNumeric(DBfunc.DBNull_str(dv[i]["PRI_ms_input"], "")))
                {
                    //ignore test value error
                    bridShow = "#EEEEEE";
                    if (IfRemoved == "1")
                    {
                        bridShow = "yellow";
                    }
                    sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                    //add normal range
                    sb.Append("<table style='border:0px;'>");
                    sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                    sb.Append("[" + (StandardValueSet) + "<br/>\n±" + allow_difference_show  + "]");
                    sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                    sb.Append("N/A"); //测试結果
                    sb.Append("</td></tr>");
                    sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                    sb.Append((ResultDifferenceSet) + "");
                    sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                    sb.Append("</table>");
                    sb.Append("</td>");
                   
                }
                else //check valid or not!
                {
                    decimal PRI_ms_input = System.Convert.ToDecimal(DBfunc.DBNull_str(dv[i]["PRI_ms_input"], ""));
                    // Type 2 selects PRI_ms, with the same 10 ms tolerance and cell layout as PD.
                    if (!check_if_value_normal(Search_CSE_code, 2, PRI_ms_input))
                    {
                        //add red color
                        bridShow = "pink";
                        if (IfRemoved == "1")
                        {
                            bridShow = "yellow";
                        }


                        sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                        //add normal range
                        sb.Append("<table style='border:0px;'>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                        sb.Append("[" + (StandardValueSet) + "<br/>\n±" + allow_difference_show  + "]");
                        sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        sb.Append(DBfunc.DBNull_str(dv[i]["PRI_ms_input"], ""));
                        sb.Append("</td></tr>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                        sb.Append((ResultDifferenceSet) +"");
                        sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                        sb.Append("</table>");

                        sb.Append("</td>");
                    }
                    else
                    {
                        //add green color
                        bridShow = "lightgreen";
                        if (IfRemoved == "1")
                        {
                            bridShow = "yellow";
                        }


                        sb.Append("<td align='left' style='background-color:" + bridShow  + ";'>");

                        //add normal range
                        sb.Append("<table style='border:0px;'>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                        sb.Append("[" + (StandardValueSet)  + "<br/>\n±" + allow_difference_show  + "]");
                        sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        sb.Append(DBfunc.DBNull_str(dv[i]["PRI_ms_input"], ""));
                        sb.Append("</td></tr>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                        sb.Append((ResultDifferenceSet) +"" );
                        sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                        sb.Append("</table>");

                        sb.Append("</td>");
                    }
                }//if(!general.IsNumeric(test_result))

                //QRSD_ms
                dv_line.RowFilter = " CSE_code='" + Search_CSE_code + "'  and duration_code='QRSD_ms' ";
                // Same lookup for QRSD_ms.
                IfRemoved = DBfunc.DBNull_str(dv_line[0]["if_removed"], "");
                if (!general.IsNumeric(DBfunc.DBNull_str(dv[i]["QRSD_ms_input"], "")))
                {
                    //ignore test value error
                    bridShow = "#EEEEEE";
                    if (IfRemoved == "1")
                    {
                        bridShow = "yellow";
                    }

                    sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                    //add normal range
                    sb.Append("<table style='border:0px;'>");                                    
                    sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                    sb.Append("[" + StandardValueSet  + "<br/>\n±" + allow_difference_show  + "]");
                    sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                    sb.Append("N/A"); //测试結果
                    sb.Append("</td></tr>");
                    sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                    sb.Append((ResultDifferenceSet) + "");
                    sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + "; font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                    sb.Append("</table>");
                    sb.Append("</td>");
                   
                }
                else //check valid or not!
                {
                    decimal QRSD_ms_input = System.Convert.ToDecimal(DBfunc.DBNull_str(dv[i]["QRSD_ms_input"], ""));
                    // Type 3 selects QRSD_ms, also with a 10 ms tolerance.
                    if (!check_if_value_normal(Search_CSE_code, 3, QRSD_ms_input))
                    {
                        //add red color
                        bridShow = "pink";
                        if (IfRemoved == "1")
                        {
                            bridShow = "yellow";
                        }
                        
                        sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                        //add normal range
                        sb.Append("<table style='border:0px;'>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                        sb.Append("[" + (StandardValueSet) + "<br/>\n±" + allow_difference_show + "]");
                        sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        sb.Append(DBfunc.DBNull_str(dv[i]["QRSD_ms_input"], ""));
                        sb.Append("</td></tr>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                        sb.Append((ResultDifferenceSet) + "");
                        sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                        sb.Append("</table>");

                        sb.Append("</td>");
                    }
                    else
                    {
                        //add green color
                        bridShow = "lightgreen";
                        if (IfRemoved == "1")
                        {
                            bridShow = "yellow";
                        }

                        
                        sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                        //add normal range
                        sb.Append("<table style='border:0px;'>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                        sb.Append("[" + (StandardValueSet)  + "<br/>\n±" + allow_difference_show  + "]");
                        sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        sb.Append(DBfunc.DBNull_str(dv[i]["QRSD_ms_input"], ""));
                        sb.Append("</td></tr>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                        sb.Append((ResultDifferenceSet) +"");
                        sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + "; font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                        sb.Append("</table>");

                        sb.Append("</td>");
                    }
                }//if(!general.IsNumeric(test_result))

                //QT
                dv_line.RowFilter = " CSE_code='" + Search_CSE_code + "'  and duration_code='QT_ms' ";
                // Same lookup for QT_ms.
                IfRemoved = DBfunc.DBNull_str(dv_line[0]["if_removed"], "");
                if (!general.IsNumeric(DBfunc.DBNull_str(dv[i]["QT_ms_input"], "")))
                {
                    //ignore test value error

                    bridShow = "#EEEEEE";
                    if (IfRemoved == "1")
                    {
                        bridShow = "yellow";
                    }

                    sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                    //add normal range
                    sb.Append("<table style='border:0px;'>");
                    sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                    sb.Append("[" + (StandardValueSet) + "<br/>\n±" + allow_difference_show + "]");
                    sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                    sb.Append("N/A"); //测试結果
                    sb.Append("</td></tr>");
                    sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                    sb.Append((ResultDifferenceSet) + "");
                    sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                    sb.Append("</table>");

                    sb.Append("</td>");
                }
                else //check valid or not!
                {
                    
                    decimal QT_ms_input = System.Convert.ToDecimal(DBfunc.DBNull_str(dv[i]["QT_ms_input"], ""));
                    // Type 4 selects QT_ms, the only interval with a 25 ms tolerance. Standard 400
                    // with input 380 gives |−20| ≤ 25, so the cell is green, while PD would fail
                    // with the same gap.
                    if (!check_if_value_normal(Search_CSE_code, 4, QT_ms_input))
                    {
                        //add red color
                        bridShow = "pink";
                        if (IfRemoved == "1")
                        {
                            bridShow = "yellow";
                        }
                        

                        sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                        //add normal range
                        sb.Append("<table style='border:0px;'>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                        sb.Append("[" + (StandardValueSet)  + "<br/>\n±" + allow_difference_show  + "]");
                        sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        sb.Append(DBfunc.DBNull_str(dv[i]["QT_ms_input"], ""));
                        sb.Append("</td></tr>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                        sb.Append((ResultDifferenceSet) + "");
                        sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                        sb.Append("</table>");

                        sb.Append("</td>");
                    }
                    else
                    {
                        //add green color
                        bridShow = "lightgreen";
                        if (IfRemoved == "1")
                        {
                            bridShow = "yellow";
                        }
                        
                        sb.Append("<td align='left' style='background-color:" + bridShow + ";'>");

                        //add normal range
                        sb.Append("<table style='border:0px;'>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align: text-top;'>");
                        sb.Append("[" + (StandardValueSet)  + "<br/>\n±" + allow_difference_show  + "]");
                        sb.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                        sb.Append(DBfunc.DBNull_str(dv[i]["QT_ms_input"], ""));
                        sb.Append("</td></tr>");
                        sb.Append("<tr><td style='border:0px;background-color:" + bridShow + ";font-size:9px;vertical-align:text-bottom;'>");
                        sb.Append((ResultDifferenceSet) +"");
                        sb.Append("</td><td style='width:60%;border:0px;background-color:" + bridShow + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                        sb.Append("</table>");

                        sb.Append("</td>");
                    }
                }//if(!general.IsNumeric(test_result))
                
                
                
                sb.Append("</tr>");
            }

            sb.Append("</tfoot>");
            sb.Append("</table>");
            return sb.ToString();
        }

        //add=DB
        public static string get_html_master_line_report(string duration_code, bool export_to_file, string PassDate)
        {
            //add=DB
            string Get_SQL = " select * from aid03_test_standard ";
            // Reloaded on every call, so the flags reflect the standard table as it is at report
            // time.
            standard_dv = DBfunc.db_getDV(Get_SQL);

            StringBuilder sb = new StringBuilder();
            // sql_text keeps a quote in the duration code from ending the literal.
            string Sql_temp = " select * from aid03_test_result_master_line  where duration_code='" + sql_text(duration_code) + "'  order by sequence ";
            DataView dv = DBfunc.db_getDV(Sql_temp);


            sb.Append("<div class='pagebreak'>&nbsp;</div>"); 
            sb.Append("<table width='100%' border='1'>");
            sb.Append("<caption>");
            // The duration code is shown with underscores turned into spaces and HTML-encoded.
            sb.Append("[" + html_text(CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global) + "] <br/>Testing Result Detail:" + html_text(duration_code.Replace("_", " ")));
            if (PassDate != "")
            {
                sb.Append("<br/>Report Date:" + html_text(PassDate));
            }
            sb.Append("</caption>");
            sb.Append("<thead>");
            sb.Append("<tr class='odd'>");
            sb.Append("<td class='column1'>");
            sb.Append("Index");
            sb.Append("</td>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("CSE code");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Testing Enter Value");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Standard Value");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Absolute Result Difference");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("If Excluded");
            sb.Append("</th>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Possible Abnormal");
            sb.Append("</th>");
            sb.Append("</tr>");
            sb.Append("</thead>");
            string if_entered_valid;
            string str_if_removed;
           
            sb.Append("<tfoot>");
            for (int i = 0; i < (int)dv.Count; i++)
            {
                if_entered_valid = DBfunc.DBNull_str(dv[i]["if_entered_valid"], "");
                if (i % 2 == 1)
                {
                    sb.Append("<tr class='odd'>");
                }
                else
                {
                    sb.Append("<tr>");
                }
                sb.Append("<th scope='row' class='column1' align='right' >");
                // Index is the 1-based position in this view, not a stored id.
                sb.Append((i+1).ToString() );  //Index
                sb.Append("</th>");
                sb.Append("<td align='right'>");
                sb.Append(html_text(DBfunc.DBNull_str(dv[i]["CSE_code"], "")));//CSE code
                sb.Append("</td>");
                sb.Append("<td align='right'>");
                // Lines with if_entered_valid "0" show blank input and difference cells.
                if (if_entered_valid == "0")
                {
                    sb.Append("&nbsp;");//Testing Enter Value
                }
                else
                {
                    sb.Append(html_text(DBfunc.DBNull_str(dv[i]["testing_input_value"], "")));//Testing Enter Value
                }
                sb.Append("</td>");
                sb.Append("<td align='right'>");
                // compare_standard_value is shown even for lines that were not validly entered.
                sb.Append( html_text(DBfunc.DBNull_str(dv[i]["compare_standard_value"], "")));//Standard Value              
                sb.Append("</td>");
                sb.Append("<td align='right'>");
                if (if_entered_valid == "0")
                {
                    sb.Append("&nbsp;");//Absolute Result Difference
                }
                else
                {
                    sb.Append(html_text(DBfunc.DBNull_str(dv[i]["result_difference_absolute"], "")));//Absolute Result Difference
                }
                sb.Append("</td>");
                sb.Append("<td align='right'>");

                str_if_removed = DBfunc.DBNull_str(dv[i]["if_removed"], "");
                if (str_if_removed == "1")
                {
                    sb.Append("Yes");//If Removed
                }
                else
                {
                    sb.Append("&nbsp;");//If Removed
                }
                sb.Append("</td>");
                // Starts as abnormal, so a non-numeric input skips the check below and is flagged
                // "possible abnormal".
                bool if_normal_value = false;
                if (general.IsNumeric(DBfunc.DBNull_str(dv[i]["testing_input_value"], "")))
                {
                    string CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                    decimal testing_input_value = System.Convert.ToDecimal(DBfunc.DBNull_str(dv[i]["testing_input_value"], "0"));
                    int pass_ms_type = 0;
                    // Maps the duration code to check_if_value_normal's 1-based type, unlike
                    // get_standard's 0-based index. An unmatched code leaves 0; when one standard
                    // row matches, that gives standard and tolerance of 0, so only an input of
                    // exactly 0 counts as normal.
                    switch (duration_code)
                    {
                        case "PD_ms": //PD_ms
                            pass_ms_type = 1;
                            break;
                        case "PRI_ms": //PRI_ms
                            pass_ms_type = 2;
                            break;
                        case "QRSD_ms": //QRSD_ms
                            pass_ms_type = 3;
                            break;
                        case "QT_ms": //QT_ms
                            pass_ms_type = 4;
                            break;
                    }

                    if (check_if_value_normal(CSE_code, pass_ms_type, testing_input_value))
                    {
                        if_normal_value = true;
                    }

                    //check if valid record or not!
                    if (DBfunc.DBNull_str(dv[i]["if_entered_valid"], "") == "0")
                    {
                        if_normal_value = true;
                    }
                }
                

                if (!if_normal_value)
                {
                    // Yellow marks an abnormal line that is already excluded; pink marks one still
                    // counted.
                    if (str_if_removed == "1")
                    {
                        sb.Append("<td align='left' style='background-color:yellow;'>");
                    }
                    else
                    {
                        sb.Append("<td align='left' style='background-color:pink;'>");
                    }
                    
                    sb.Append("possible abnormal");//possible abnormal
                    sb.Append("</td>");
                }
                else
                {
                    sb.Append("<td align='left'>");
                    sb.Append("&nbsp;");
                    sb.Append("</td>");
                }



                sb.Append("</tr>");
            }

            sb.Append("</tfoot>");
            sb.Append("</table>");


            // The floating back link is added only for on-screen output and points to the page
            // with testing_master_aid 3 and no duration code.
            if (!export_to_file)
            {
                //add url to previous page
                sb.Append("<div id='staticcontent' style='position:absolute; border:1px solid #B0C4DE; background-color: #F5FFFA; width: 135px;'>");
                string testing_master_aid = "3";
                string url = general.http_start_location() + "?testing_master_aid=" + testing_master_aid;
                sb.Append("<a href='" + url + "'>Back To Previous Page<a/>");
                sb.Append("</div>");

            }

            return sb.ToString();
              
        }

        /// <summary>
        /// Tells whether pass_value lies within the tolerance of the CSE code's standard for
        /// interval type 1 PD, 2 PRI, 3 QRSD or 4 QT. It needs standard_dv already loaded by a
        /// report method. When exactly one standard row matches, it also stores the standard,
        /// tolerance and signed difference in the static fields; otherwise it returns false and
        /// leaves them unchanged.
        /// </summary>
        private static bool check_if_value_normal(String CSE_code, int pass_ms_type, decimal pass_value)
        {   
            // Replaces the shared view's RowFilter, with the CSE code inserted as given.
            standard_dv.RowFilter = " CSE_code='" + CSE_code + "' ";
            decimal standard_difference_ms = 0;
            decimal standard_value = 0;

            // Zero matching rows and duplicate rows for one CSE code both count as not normal.
            if (standard_dv.Count == 1)
            {
                switch (pass_ms_type)
                {
                    case 1: //PD_ms= 10
                        standard_difference_ms = 10;
                        standard_value = Convert.ToDecimal (DBfunc.DBNull_str(standard_dv[0]["PD_ms_standard"] ,"0") );
                        StandardValueSet = standard_value;
                        break;
                    case 2: //PRI_ms= 10
                        standard_difference_ms = 10;
                        standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["PRI_ms_standard"] ,"0") );
                        StandardValueSet = standard_value;
                        break;
                    case 3: //QRSD_ms= 10
                        standard_difference_ms = 10;
                        standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["QRSD_ms_standard"] ,"0") );
                        StandardValueSet = standard_value;
                        break;
                    case 4: //QT_ms= 25
                        standard_difference_ms = 25;
                        standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["QT_ms_standard"], "0"));
                        StandardValueSet = standard_value;
                        break;
                }
                // Set even for an unknown type, in which case both tolerance and standard stay 0.
                allow_difference_show = standard_difference_ms;

                decimal difference =  pass_value - standard_value;
                // Stored before the sign is dropped, so the report shows the direction: -12 for
                // input 88 against 100.
                ResultDifferenceSet = difference;
                if (difference < 0)
                {
                    difference = difference * -1;
                }
                
                // The boundary counts as normal: a gap of exactly 10 passes for PD, while 11
                // fails.
                if (difference <= standard_difference_ms)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;          
            }
           
        }
    }
}
