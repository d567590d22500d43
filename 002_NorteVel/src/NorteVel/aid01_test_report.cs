/*
 * Turns raw aid01_test readings into graded results in three stages, then renders those results as
 * HTML. The first stage copies each wave, amplitude and lead reading into
 * aid01_test_result_master_line, either as is or averaged over recordings. The second stage grades
 * each of those rows against its standard value and range as S or F and marks a fixed number of
 * the worst rows as removed. The third stage rolls the rows up per amplitude into
 * aid01_test_result_master counts, a pass rate and an overall result. Each stage reads back the
 * table the previous one updated, so they run in order under one report type, CAL50000 and
 * exclusion setting, and the HTML builders read the finished tables.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using evteRio;

namespace NorteVel
{
    /// <summary>
    /// Has no fields, only static methods: all state passed between the stages lives in the
    /// database tables and in the CTS_CSE_HoldingCurrentSelectedValue and MainForm.Instance
    /// settings, so every caller and every report must see the same settings for the results to
    /// line up.
    /// </summary>
    class aid01_test_report
    {
        /// <summary>
        /// Collects one update command for each pair of an aid01_test row and a lead from 1 to 12,
        /// then sends the whole batch in a single DB_doCommandS call at the end. A resultType other
        /// than "Digital" or "Analog" adds no commands. Returns "" when DB_doCommandS returns "",
        /// otherwise its text prefixed with " part1 error=".
        /// </summary>
        public static string master_line_process_step01(string resultType)
        {
            ArrayList query_cmds_master_line_result = new ArrayList();

            string query = "";
            DataView dv = new DataView();
            switch (resultType)
            {
                case "Digital":
                    // Digital uses only record_line 0 rows. When NeedTestCAL50000 is false, the
                    // second query replaces the first whole and leaves out rows whose wave_code is
                    // CAL50000.
                    query = " select * from aid01_test where record_line=0 ";
                    if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                    {
                        query = " select * from aid01_test where record_line=0  and wave_code <> 'CAL50000' ";
                    }
                    dv = DBfunc.db_getDV(query);
                    for (int i = 0; i < dv.Count; i++)
                    {
                        for (int j = 1; j < 13; j++) // aid01 table column 1-12
                        {
                            // A lead is skipped only when exclusion mode is on and
                            // IsExcludedColIdx flags index j-1, so lead 1 is checked as index 0.
                            // With IsExcluded false the && short-circuits, IsExcludedColIdx is
                            // never called, and all 12 leads are written.
                            if ((MainForm.Instance.IsExcluded && MainForm.Instance.IsExcludedColIdx(j - 1)) == false)
                            {
                                string element_no = general.eJetMicro_SystemVariable_null_string();
                                string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                                string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                                string lead_code = (j).ToString();
                                string lead_code_v = "";
                                // Lead column names are zero-padded below 10: j=3 reads "lead03v",
                                // while j=11 reads "lead11v". Changing the padding rule would
                                // point at columns the row does not have.
                                if (j < 10)
                                {
                                    lead_code_v = DBfunc.DBNull_str(dv[i]["lead0" + j.ToString() + "v"], "");
                                }
                                else
                                {
                                    lead_code_v = DBfunc.DBNull_str(dv[i]["lead" + j.ToString() + "v"], "");
                                }
                                string if_analog_value_available = "";
                                // A reading that is not numeric, including an empty one, is stored
                                // as "0" and the availability flag is set to "N". A numeric
                                // reading keeps its value and leaves the flag "". Example: "abc"
                                // becomes "0" with "N", while "1.25" stays "1.25" with "".
                                if (!general.IsNumeric(lead_code_v))
                                {
                                    lead_code_v = "0";
                                    if_analog_value_available = "N";
                                }

                                string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                                string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                                string standard_range = general.eJetMicro_SystemVariable_null_string();
                                string result_difference = general.eJetMicro_SystemVariable_null_string();
                                string if_removed = general.eJetMicro_SystemVariable_null_string();
                                // Digital results are always keyed to record_line 0, whatever
                                // recordings exist.
                                string record_line = "0";
                                // The lead value goes in the sixth argument and the availability
                                // flag in the eleventh. By position these match
                                // testing_input_value and test_result in the step02 update calls,
                                // and step02 reads those two columns back and skips grading rows
                                // whose test_result is "N".
                                string query_cmd = db_aid01_test_result_master_line.update(element_no, wave_code, amplitude_code, lead_code, record_line, lead_code_v, testing_input_value, compare_standard_value, standard_range, result_difference, if_analog_value_available, if_removed);
                                query_cmds_master_line_result.Add(query_cmd);
                            }
                        }
                    }
                    break;

                case "Analog":
                    // For Analog, the report type decides which aid01_test rows drive the loop.
                    // "average" walks the record_line 0 rows but takes its values from averages
                    // over the recordings. "individual" and "individual2" walk every record_line>0
                    // row. Any other type leaves query as "".
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                    {
                        query = " select * from aid01_test where record_line=0 ";
                        if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                        {
                            query = " select * from aid01_test where record_line=0  and wave_code <> 'CAL50000' ";
                        }
                    }
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {
                        query = " select * from aid01_test where record_line>0 ";
                        if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                        {
                            query = " select * from aid01_test where record_line>0  and wave_code <> 'CAL50000' ";
                        }
                    }
                    dv = DBfunc.db_getDV(query);

                    // Every record_line>0 row is fetched once and reused for each average.
                    // analog_average narrows this view with a new RowFilter on each call, so the
                    // view carries the last wave and amplitude filter after the loop ends.
                    string query_average = " select * from aid01_test where record_line>0 ";
                    if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                    {
                        query_average = " select * from aid01_test where record_line>0  and wave_code <> 'CAL50000' ";
                    }
                    DataView dv_aid01_test_for_average = DBfunc.db_getDV(query_average);
                    for (int i = 0; i < dv.Count; i++)
                    {
                        for (int j = 1; j < 13; j++) // aid01 table column 1-12
                        {
                            if ((MainForm.Instance.IsExcluded && MainForm.Instance.IsExcludedColIdx(j - 1)) == false)
                            {
                                string element_no = general.eJetMicro_SystemVariable_null_string();
                                string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                                string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                                string lead_code = (j).ToString();
                                string lead_code_v = "";

                                // In "average" mode the value is the mean of this wave and
                                // amplitude over all recordings. analog_average returns "" when
                                // any recording is not numeric or when none match, and the
                                // IsNumeric check below turns that into "0" with flag "N".
                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                                {
                                    lead_code_v = analog_average(dv_aid01_test_for_average, wave_code, amplitude_code, j);
                                }

                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                {
                                    // In the individual modes the reading comes from this row's
                                    // own lead column, using the same zero-padded naming as the
                                    // Digital branch.
                                    if (j < 10)
                                    {
                                        lead_code_v = DBfunc.DBNull_str(dv[i]["lead0" + j.ToString() + "v"], "");
                                    }
                                    else
                                    {
                                        lead_code_v = DBfunc.DBNull_str(dv[i]["lead" + j.ToString() + "v"], "");
                                    }
                                }

                                string if_analog_value_available = "";
                                if (!general.IsNumeric(lead_code_v))
                                {
                                    lead_code_v = "0";
                                    if_analog_value_available = "N";
                                }

                                string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                                string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                                string standard_range = general.eJetMicro_SystemVariable_null_string();
                                string result_difference = general.eJetMicro_SystemVariable_null_string();
                                string if_removed = general.eJetMicro_SystemVariable_null_string();
                                string record_line = "0";
                                // The individual modes keep the row's own record_line, so each
                                // recording gets its own result line. "average" stays on
                                // record_line 0, one line per wave, amplitude and lead.
                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                {
                                    record_line = (DBfunc.DBNull_str(dv[i]["record_line"], ""));
                                }
                                string query_cmd = db_aid01_test_result_master_line.update(element_no, wave_code, amplitude_code, lead_code, record_line, lead_code_v, testing_input_value, compare_standard_value, standard_range, result_difference, if_analog_value_available, if_removed);
                                query_cmds_master_line_result.Add(query_cmd);
                            }
                        }
                    }
                    break;

                default:

                    break;
            }

            // The cast to string[] works because every element added to the list is a string. The
            // whole batch goes through one call, and any non-empty return counts as a failure.
            string sz_rst1 = DBfunc.DB_doCommandS((string[])query_cmds_master_line_result.ToArray(typeof(string)));
            if (sz_rst1 != "")
            {
                return " part1 error=" + sz_rst1;
            }

            return "";
        }

        /// <summary>
        /// Runs two batches: the first grades the rows, and the second marks the exclusions.
        /// "individual" hands off to step02_individual before anything else runs. "average" or an
        /// empty type works on record_line 0, "individual2" works on record_line&gt;0, and any
        /// other type leaves query as "". If the grading batch fails, the method returns at once
        /// and the exclusion pass does not run.
        /// </summary>
        public static string master_line_process_step02()
        {
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual") return master_line_process_step02_individual();
            ArrayList query_cmds_master_line_result = new ArrayList();
            int total_tested_records = 0;

            //
            // master line part 2
            //
            query_cmds_master_line_result.Clear();
            string query = "";
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "")
            {
                // In exclusion mode only rows with lead_code below 3 or above 6 are read. For
                // example, leads 2 and 7 are graded, while lead 4 is not.
                if (MainForm.Instance.IsExcluded)
                    query = " select * from aid01_test_result_master_line where record_line=0 and (lead_code < 3 or lead_code > 6)";
                else
                    query = " select * from aid01_test_result_master_line where record_line=0 ";

                // When NeedTestCAL50000 is false, this query replaces the one chosen above instead
                // of adding a condition to it.
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    query = " select * from aid01_test_result_master_line  where record_line=0  and wave_code <> 'CAL50000' ";
                }
            }
            
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                query = " select * from aid01_test_result_master_line where record_line>0 ";
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    query = " select * from aid01_test_result_master_line  where record_line>0  and wave_code <> 'CAL50000' ";
                }
            }
            DataView dv_master_line = DBfunc.db_getDV(query);
            for (int i = 0; i < dv_master_line.Count; i++)
            {
                string element_no = general.eJetMicro_SystemVariable_null_string();
                string wave_code = DBfunc.DBNull_str(dv_master_line[i]["wave_code"], "");
                string amplitude_code = DBfunc.DBNull_str(dv_master_line[i]["amplitude_code"], "");
                string lead_code = DBfunc.DBNull_str(dv_master_line[i]["lead_code"], "");

                // In this pass only result_difference, if_removed and test_result carry computed
                // values. The other value fields are passed as
                // general.eJetMicro_SystemVariable_null_string().
                string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                string standard_range = general.eJetMicro_SystemVariable_null_string();
                string result_difference = general.eJetMicro_SystemVariable_null_string();
                // Every row graded here is passed if_removed "0". The exclusion pass below then
                // passes "1" only for the rows it picks, so exclusions are worked out again on
                // each run.
                string if_removed = "0";
                string test_result = general.eJetMicro_SystemVariable_null_string();
                string if_analog_result_available = general.eJetMicro_SystemVariable_null_string();

                string input_value = DBfunc.DBNull_str(dv_master_line[i]["testing_input_value"], "");
                string standard_value = DBfunc.DBNull_str(dv_master_line[i]["compare_standard_value"], "");

                decimal diff = 0;
                // A stored "N" means the row has no usable reading. Such a row keeps "N", gets a
                // difference of 0, and its input and standard are never parsed. For any other row
                // both values must be numeric text, because Convert.ToDecimal throws on anything
                // else.
                test_result = DBfunc.DBNull_str(dv_master_line[i]["test_result"], "");
                if (test_result != "N")
                    diff = Convert.ToDecimal(input_value) - Convert.ToDecimal(standard_value);

                // Example: input 1.05 with standard 1.00 gives a difference of 0.05, and input
                // 0.90 gives -0.10, which becomes 0.10. The absolute value is what gets stored and
                // compared.
                decimal diff_ABS = Math.Abs(diff);
                result_difference = diff_ABS.ToString();

                string range_value = DBfunc.DBNull_str(dv_master_line[i]["standard_range"], "");

                if (test_result != "N")
                {
                    // Only a difference strictly greater than the range fails. With range 0.05, a
                    // difference of 0.05 gives "S" and 0.10 gives "F". range_value must also be
                    // numeric text.
                    if (diff_ABS > Convert.ToDecimal(range_value))
                    {
                        test_result = "F";
                    }
                    else
                    {
                        test_result = "S";
                    }
                }

                
                string record_line = "0";
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                {
                    record_line = DBfunc.DBNull_str(dv_master_line[i]["record_line"], "");
                }
                string query_cmd = db_aid01_test_result_master_line.update(element_no, wave_code, amplitude_code, lead_code, record_line, testing_input_value, compare_standard_value, standard_range, result_difference, if_removed, test_result, if_analog_result_available);
                query_cmds_master_line_result.Add(query_cmd);
            }

            // If no row was graded, the method returns "" here, so the exclusion pass is skipped
            // as well.
            if (query_cmds_master_line_result.Count <= 0)
            {
                return "";
            }

            string sz_rst2 = DBfunc.DB_doCommandS((string[])query_cmds_master_line_result.ToArray(typeof(string)));
            if (sz_rst2 != "")
            {
                return " part2 error=" + sz_rst2;
            }

            //
            // master line part 2 (modify test_result, if_removed)
            //
            query_cmds_master_line_result.Clear();

            // The exclusion pass walks amplitude codes in sequence order. For "individual2" it
            // also walks recordings 1 to 5. For other types start and end are both 0, giving a
            // single pass over record_line 0.
            query = " select * from amplitude_code order by sequence ";
            dv_master_line = DBfunc.db_getDV(query);
            for (int i = 0; i < dv_master_line.Count; i++)
            {
                int every_records_start = 0;
                int every_records_end = 0;                

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                {
                    every_records_start = 1;
                    every_records_end = 5;
                }
                
                for(int eidx = every_records_start; eidx <= every_records_end; eidx++) 
                {
                    string amplitude_name = DBfunc.DBNull_str(dv_master_line[i]["amplitude_code"], "");

                    // Each amplitude and recording is queried with the same lead and CAL50000
                    // conditions as the grading query, so the exclusion choice ranges over the
                    // same rows that were graded.
                    if (MainForm.Instance.IsExcluded)
                        query = " select * from aid01_test_result_master_line where amplitude_code='" + amplitude_name + "'  and record_line=" + eidx.ToString() + " and (lead_code < 3 or lead_code > 6)";
                    else
                        query = " select * from aid01_test_result_master_line where amplitude_code='" + amplitude_name + "'  and record_line=" + eidx.ToString() + " ";

                    if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                    {
                        query = " select * from aid01_test_result_master_line where amplitude_code='" + amplitude_name + "'  and wave_code <> 'CAL50000'  and record_line=" + eidx.ToString() + " ";
                    }
                    DataView dv_master_line_each_amplitude = DBfunc.db_getDV(query);

                    if (dv_master_line_each_amplitude.Count > 0)
                    {
                        // Ascending test_result puts "F" before "N" before "S". Descending
                        // result_difference puts the largest miss first inside each result. The
                        // top of the view is therefore the worst failures, if there are any.
                        dv_master_line_each_amplitude.Sort = " test_result asc, result_difference desc ";
                    }


                    int exclude_num = 0;
                    // get_total_tested_valid_records counts S and F rows whose if_removed is 0,
                    // and it leaves that filter on the view. Only the exact counts tested below
                    // give 1 or 2 exclusions; any other count gives 0. Example: with CAL50000
                    // needed and exclusion mode off, 204 gives 2, 203 gives 1 and 205 gives 0.
                    total_tested_records = get_total_tested_valid_records(dv_master_line_each_amplitude);
                    if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                    {
                        if (total_tested_records == 191) exclude_num = 1;
                        if (total_tested_records == 192) exclude_num = 2;
                    }
                    else if (MainForm.Instance.IsExcluded)
                    {
                        if (total_tested_records == 135) exclude_num = 1;
                        if (total_tested_records == 136) exclude_num = 2;
                    }
                    else
                    {
                        if (total_tested_records == 203) exclude_num = 1;
                        if (total_tested_records == 204) exclude_num = 2;
                    }
                    //count how many records can be excluded

                    dv_master_line_each_amplitude.RowFilter = "";
                    if (dv_master_line_each_amplitude.Count > 0)
                    {
                        dv_master_line_each_amplitude.Sort = " test_result asc, result_difference desc ";
                    }
                    
                    // With exclude_num 2, the rows at positions 0 and 1 of the sorted view get
                    // if_removed "1", and every other row gets "0". Example: failures with
                    // differences 0.30, 0.20 and 0.10 mark the 0.30 and 0.20 rows as removed.
                    for (int j = 0; j < dv_master_line_each_amplitude.Count; j++)
                    {
                        string element_no = general.eJetMicro_SystemVariable_null_string();
                        string wave_code = DBfunc.DBNull_str(dv_master_line_each_amplitude[j]["wave_code"], "");
                        string lead_code = DBfunc.DBNull_str(dv_master_line_each_amplitude[j]["lead_code"], "");

                        string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                        string compare_standard_value = general.eJetMicro_SystemVariable_null_string(); 
                        string standard_range = general.eJetMicro_SystemVariable_null_string(); 
                        string result_difference = general.eJetMicro_SystemVariable_null_string();
                        string if_removed = "0";
                        if (j < exclude_num)
                        {
                            if_removed = "1";
                        }

                        string test_result = general.eJetMicro_SystemVariable_null_string(); 
                        string if_analog_result_available = general.eJetMicro_SystemVariable_null_string();
                        string record_line = "0";
                        // Only "individual2" writes the row's own record_line; every other type
                        // keys the update to record_line 0, matching the query above.
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                        {
                            record_line = DBfunc.DBNull_str(dv_master_line_each_amplitude[j]["record_line"], "");
                        }
                        string query_cmd = db_aid01_test_result_master_line.update(element_no, wave_code, amplitude_name, lead_code, record_line, testing_input_value, compare_standard_value, standard_range, result_difference, if_removed, test_result, if_analog_result_available);
                        query_cmds_master_line_result.Add(query_cmd);
                    }
                }
            }

            // This batch runs only after the grading batch returned "", so a failure here leaves
            // the grading written while the exclusion flags are not updated.
            sz_rst2 = DBfunc.DB_doCommandS((string[])query_cmds_master_line_result.ToArray(typeof(string)));
            if (sz_rst2 != "")
            {
                return " part2 error=" + sz_rst2;
            }

            return "";
        }

        /// <summary>
        /// The "individual" version of step02. It grades every record_line&gt;0 row, then chooses
        /// exclusions separately for each amplitude, wave and lead across that lead's recordings,
        /// not across a whole amplitude. Its only caller enters it when the type is "individual",
        /// so the type checks inside hold on that path.
        /// </summary>
        static string master_line_process_step02_individual()
        {
            ArrayList query_cmds_master_line_result = new ArrayList();
            int total_tested_records = 0;

            //
            // master line part 2
            //
            query_cmds_master_line_result.Clear();
            string query = "";
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
            {
                // When the type is not "individual", query stays "". Its caller does not reach
                // this method in that case.
                query = " select * from aid01_test_result_master_line where record_line>0 ";
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    query = " select * from aid01_test_result_master_line  where record_line>0  and wave_code <> 'CAL50000' ";
                }
            }
            DataView dv_master_line = DBfunc.db_getDV(query);
            for (int i = 0; i < dv_master_line.Count; i++)
            {
                string element_no = general.eJetMicro_SystemVariable_null_string();
                string wave_code = DBfunc.DBNull_str(dv_master_line[i]["wave_code"], "");
                string amplitude_code = DBfunc.DBNull_str(dv_master_line[i]["amplitude_code"], "");
                string lead_code = DBfunc.DBNull_str(dv_master_line[i]["lead_code"], "");

                string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                string standard_range = general.eJetMicro_SystemVariable_null_string();
                string result_difference = general.eJetMicro_SystemVariable_null_string();
                string if_removed = "0";
                string test_result = general.eJetMicro_SystemVariable_null_string();
                string if_analog_result_available = general.eJetMicro_SystemVariable_null_string();


                string input_value = DBfunc.DBNull_str(dv_master_line[i]["testing_input_value"], "");
                string standard_value = DBfunc.DBNull_str(dv_master_line[i]["compare_standard_value"], "");

                decimal diff = 0;
                test_result = DBfunc.DBNull_str(dv_master_line[i]["test_result"], "");
                if (test_result != "N")
                    diff = Convert.ToDecimal(input_value) - Convert.ToDecimal(standard_value);

                // Negating a negative value gives the absolute value, just as Math.Abs does: -0.03
                // becomes 0.03, and 0.03 is left unchanged.
                decimal diff_ABS = diff;
                if (diff_ABS < 0) diff_ABS = diff_ABS * -1;
                result_difference = diff_ABS.ToString();

                string range_value = DBfunc.DBNull_str(dv_master_line[i]["standard_range"], "");

                // Same rule as the shared path: a difference equal to the range passes, and only a
                // larger one fails. "N" rows keep "N".
                if (test_result != "N")
                {
                    if (diff_ABS > Convert.ToDecimal(range_value))
                    {
                        test_result = "F";
                    }
                    else
                    {
                        test_result = "S";
                    }
                }

                string record_line = "0";
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    record_line = DBfunc.DBNull_str(dv_master_line[i]["record_line"], "");
                }
                string query_cmd = db_aid01_test_result_master_line.update(element_no, wave_code, amplitude_code, lead_code, record_line, testing_input_value, compare_standard_value, standard_range, result_difference, if_removed, test_result, if_analog_result_available);
                query_cmds_master_line_result.Add(query_cmd);
            }

            if (query_cmds_master_line_result.Count <= 0)
            {
                return "";
            }

            string sz_rst2 = DBfunc.DB_doCommandS((string[])query_cmds_master_line_result.ToArray(typeof(string)));
            if (sz_rst2 != "")
            {
                return " part2 error=" + sz_rst2;
            }

            //
            // master line part 2 (modify test_result, if_removed)
            //
            query_cmds_master_line_result.Clear();

            // The exclusion pass is driven by the amplitude_code and wave_code tables in sequence
            // order, not by the rows just graded. When CAL50000 is not needed, it is dropped from
            // the wave list, so its rows are never revisited here.
            query = " select * from amplitude_code order by sequence ";
            dv_master_line = DBfunc.db_getDV(query);

            string query_wave_code = " select * from wave_code order by sequence ";
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                query_wave_code = " select * from wave_code where wave_code <> 'CAL50000' order by sequence ";
            }
            DataView dv_wave_code = DBfunc.db_getDV(query_wave_code);

            for (int i = 0; i < dv_master_line.Count; i++)
            {
                string amplitude_name = DBfunc.DBNull_str(dv_master_line[i]["amplitude_code"], "");
                // Each amplitude is fetched once across all its recordings. The RowFilter below
                // then narrows that view to each wave and lead instead of querying again.
                query = " select * from aid01_test_result_master_line where amplitude_code='" + amplitude_name + "'  and record_line>0 ";
                DataView dv_master_line_each_amplitude = DBfunc.db_getDV(query);
                // An amplitude with no recorded rows ends the whole method with an error text.
                // Commands gathered in this pass for earlier amplitudes are then never run,
                // although the grading batch has already been run.
                if (dv_master_line_each_amplitude.Count <= 0)
                {
                    return "Step 2 individual error!!";
                }
                for (int j = 0; j < dv_wave_code.Count; j++)
                {
                    for (int k = 1; k < 13; k++)
                    {
                        // Leads are skipped under the same rule as in step01, so exclusion mode
                        // leaves the flagged lead columns untouched.
                        if ((MainForm.Instance.IsExcluded && MainForm.Instance.IsExcludedColIdx(k - 1)) == false)
                        {
                            string wave_code_name = DBfunc.DBNull_str(dv_wave_code[j]["wave_code"], "");
                            string lead_code = "" + k.ToString();
                            // The filter leaves the rows of one wave and one lead, one per
                            // recording that was stored. The lead is compared as a number, so k=7
                            // matches lead_code 7.
                            dv_master_line_each_amplitude.RowFilter = " wave_code='" + wave_code_name + "'  and lead_code=" + lead_code;
                            if (dv_master_line_each_amplitude.Count > 0)
                            {
                                dv_master_line_each_amplitude.Sort = " test_result asc, result_difference desc ";
                            }
                            
                            int exclude_num = 0;
                            total_tested_records = 0;
                            // Counts recordings graded S or F that are not already marked removed.
                            // The grading batch has just passed if_removed "0", so removals from
                            // an earlier run do not lower this count.
                            for (int m = 0; m < dv_master_line_each_amplitude.Count; m++)
                            {
                                string test_result_value = DBfunc.DBNull_str(dv_master_line_each_amplitude[m]["test_result"], "");
                                if (test_result_value == "S" || test_result_value == "F")
                                {
                                    if (DBfunc.DBNull_str(dv_master_line_each_amplitude[m]["if_removed"], "") != "1")
                                    {
                                        total_tested_records++;
                                    }
                                }
                            }
                            
                            // Five counted recordings remove the two worst, four remove the worst
                            // one, and three or fewer remove none. Example: F 0.20, S 0.01, S
                            // 0.03, S 0.00, S 0.02 gives 5, so the F row and the S 0.03 row, first
                            // in sort order, are removed.
                            if (total_tested_records == 5) exclude_num = 2;
                            if (total_tested_records == 4) exclude_num = 1;
                            //count how many records can be excluded

                            for (int m = 0; m < dv_master_line_each_amplitude.Count; m++)
                            {
                                string element_no = general.eJetMicro_SystemVariable_null_string();
                                string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                                string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                                string standard_range = general.eJetMicro_SystemVariable_null_string();
                                string result_difference = general.eJetMicro_SystemVariable_null_string();
                                string if_removed = "0";
                                if (m < exclude_num)
                                {
                                    if_removed = "1";
                                }
                                
                                string test_result = general.eJetMicro_SystemVariable_null_string();
                                string if_analog_result_available = general.eJetMicro_SystemVariable_null_string();
                                string record_line = "0";
                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                                {
                                    record_line = DBfunc.DBNull_str(dv_master_line_each_amplitude[m]["record_line"], "");
                                }
                                // The wave and amplitude come from the loop variables rather than
                                // the row. The filter and the query make them equal to the row's
                                // own values.
                                string query_cmd = db_aid01_test_result_master_line.update(element_no, wave_code_name, amplitude_name, lead_code, record_line, testing_input_value, compare_standard_value, standard_range, result_difference, if_removed, test_result, if_analog_result_available);
                                query_cmds_master_line_result.Add(query_cmd);
                            }
                        }
                    }
                }
            }

            sz_rst2 = DBfunc.DB_doCommandS((string[])query_cmds_master_line_result.ToArray(typeof(string)));
            if (sz_rst2 != "")
            {
                return " part2 error=" + sz_rst2;
            }

            return "";
        }

        /// <summary>
        /// Writes one summary update per aid01_test_result_master row for each record line. For
        /// "individual" the loop runs only once, at record_line 0, but the line query pools all
        /// record_line&gt;0 rows, so each amplitude's summary covers every recording together. On
        /// failure it returns DB_doCommandS's text with no prefix, unlike steps 1 and 2.
        /// </summary>
        public static string master_line_process_step03()
        {
            ArrayList query_cmds_master_result = new ArrayList();

            int every_records_start = 0;
            int every_records_end = 0;

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                every_records_start = 1;
                every_records_end = 5;
            }

            for (int every = every_records_start; every <= every_records_end; every++) 
            {
                // Summaries are driven by the existing master rows at this record_line in sequence
                // order. An amplitude with no master row here gets no summary update.
                string query = " select * from aid01_test_result_master where record_line=" + every.ToString() + " order by sequence ";
                DataView dv_master = DBfunc.db_getDV(query);
                for (int i = 0; i < dv_master.Count; i++)
                {
                    string amplitude_name = DBfunc.DBNull_str(dv_master[i]["amplitude_code"], "");

                    string query_line = " select * from aid01_test_result_master_line  where amplitude_code='" + amplitude_name + "'  and record_line=" + every.ToString() + " ";
                    // The if and else replace the query assigned just above, so the lead condition
                    // follows exclusion mode.
                    if (MainForm.Instance.IsExcluded)
                        query_line = " select * from aid01_test_result_master_line  where amplitude_code='" + amplitude_name + "'  and record_line=" + every.ToString() + " and (lead_code < 3 or lead_code > 6)";
                    else
                        query_line = " select * from aid01_test_result_master_line  where amplitude_code='" + amplitude_name + "'  and record_line=" + every.ToString() + " ";
                    if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                    {
                        query_line = " select * from aid01_test_result_master_line  where amplitude_code='" + amplitude_name + "'  and wave_code <> 'CAL50000'  and record_line=" + every.ToString() + " ";
                    }

                    // "individual" replaces the query again and pools all recordings. The lead
                    // condition is added after the CAL50000 choice, so in that mode both
                    // conditions can apply together.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    {
                        query_line = " select * from aid01_test_result_master_line  where amplitude_code='" + amplitude_name + "'  and record_line>0 ";
                        if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                        {
                            query_line = " select * from aid01_test_result_master_line  where amplitude_code='" + amplitude_name + "'  and wave_code <> 'CAL50000'  and record_line>0 ";
                        }
                        if (MainForm.Instance.IsExcluded)
                            query_line = query_line + " and (lead_code < 3 or lead_code > 6)";
                    }

                    DataView dv_line = DBfunc.db_getDV(query_line);

                    // total_records is read before any filter is applied. Each helper first clears
                    // RowFilter and then leaves its own filter on dv_line, so every count is
                    // independent of the order of these calls.
                    string total_records = dv_line.Count.ToString();
                    string total_tested_records = get_total_tested_records(dv_line).ToString();
                    string total_tested_valid_records = get_total_tested_valid_records(dv_line).ToString();
                    string pass_records = get_pass_records(dv_line).ToString();
                    string fail_records = get_fail_records(dv_line).ToString();
                    string excluded_records = get_excluded_records(dv_line).ToString();
                    string remaining_untested_records = get_remaining_untested_records(dv_line).ToString();
                    // The pass rate and the overall result use the same pass count, but they
                    // compare it with fixed numbers that depend on the mode, not with
                    // total_records.
                    string pass_rate = get_pass_rate(dv_line).ToString();
                    string unique_id = general.eJetMicro_SystemVariable_null_string();
                    string test_result = get_test_result(dv_line).ToString();
                    string manual_override_result = general.eJetMicro_SystemVariable_null_string();
                    string ErrPos = general.eJetMicro_SystemVariable_null_string();

                    // The summary is keyed to record 0 except in "individual2", where each of
                    // recordings 1 to 5 gets its own summary row.
                    string _record_line = "0";
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {
                        _record_line = every.ToString();
                    }
                    string query_cmd = db_aid01_test_result_master.update(unique_id, amplitude_name, _record_line, test_result, manual_override_result, total_records, total_tested_records, total_tested_valid_records, pass_records, fail_records, excluded_records, pass_rate, remaining_untested_records, ErrPos);
                    query_cmds_master_result.Add(query_cmd);
                }
            }

            string sz_rst3 = DBfunc.DB_doCommandS((string[])query_cmds_master_result.ToArray(typeof(string)));
            if (sz_rst3 != "")
            {
                return sz_rst3;
            }
            return "";
        }

        /// <summary>
        /// Sums one lead column over the rows of the passed view that match the wave and amplitude,
        /// and returns the mean with two decimals. It returns "" at the first value that is not
        /// numeric, and when no row matches. The filter it sets stays on the caller's view.
        /// Example: 1.00, 1.10 and 1.25 sum to 3.35, and 3.35 / 3 gives "1.12".
        /// </summary>
        public static string analog_average(DataView dv, string wave_code, string amplitude_code, int lead_index)
        {
            dv.RowFilter = " wave_code='" + wave_code + "' and amplitude_code='" + amplitude_code + "' ";
            string value = "";
            decimal avg = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                if (lead_index < 10)
                {
                    value = DBfunc.DBNull_str(dv[i]["lead0" + lead_index.ToString() + "v"], "");
                }
                else
                {
                    value = DBfunc.DBNull_str(dv[i]["lead" + lead_index.ToString() + "v"], "");
                }
                
                if (general.IsNumeric(value))
                {
                    avg = avg + Convert.ToDecimal(value);
                }
                else
                {
                    return "";
                }
            }

            // With zero matching rows the loop never runs and avg is still 0. Returning here keeps
            // the division below from dividing by zero.
            if (dv.Count == 0) return "";

            return (avg / (decimal)(dv.Count)).ToString("F2");
        }

        /// <summary>
        /// Doubles each single quote so a value fits inside a quoted SQL literal: "a'b" becomes
        /// "a''b", and null becomes "". The report queries pass wave and amplitude codes through
        /// it.
        /// </summary>
        private static string sql_escape(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Counts rows graded S or F, including rows marked removed. It clears any earlier filter
        /// first, returns 0 for an empty view, and leaves its own filter on the view.
        /// </summary>
        private static int get_total_tested_records(DataView dv)
        {
            if (dv != null)
            {
                dv.RowFilter = "";
            }
            if (dv.Count == 0) return 0;
            dv.RowFilter = " test_result='S' or test_result='F' ";
            return dv.Count;
        }

        /// <summary>
        /// Counts S or F rows that are not marked removed. step02 also uses this count to decide
        /// how many rows to exclude.
        /// </summary>
        private static int get_total_tested_valid_records(DataView dv)
        {
            if (dv != null)
            {
                dv.RowFilter = "";
            }
            if (dv.Count == 0) return 0;
            dv.RowFilter = " (test_result='S' or test_result='F') " + " and if_removed=0 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts passing rows that are not removed; a removed "S" row does not count as a pass.
        /// </summary>
        private static int get_pass_records(DataView dv)
        {
            if (dv != null)
            {
                dv.RowFilter = "";
            }
            if (dv.Count == 0) return 0;
            dv.RowFilter = " test_result='S' " + " and if_removed=0 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts failing rows that are not removed. get_test_result reports "F" when this is above
        /// 0, so removing a failure can turn an amplitude's result away from "F".
        /// </summary>
        private static int get_fail_records(DataView dv)
        {
            if (dv != null)
            {
                dv.RowFilter = "";
            }
            if (dv.Count == 0) return 0;
            dv.RowFilter = " test_result='F' " + " and if_removed=0 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts every removed row, whatever its result.
        /// </summary>
        private static int get_excluded_records(DataView dv)
        {
            if (dv != null)
            {
                dv.RowFilter = "";
            }
            if (dv.Count == 0) return 0;
            dv.RowFilter = " if_removed=1 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts rows still marked "N", whether removed or not.
        /// </summary>
        private static int get_remaining_untested_records(DataView dv)
        {
            if (dv != null)
            {
                dv.RowFilter = "";
            }
            if (dv.Count == 0) return 0;
            dv.RowFilter = " (test_result='N') ";
            return dv.Count;

        }

        /// <summary>
        /// Divides the unremoved pass count by a fixed number chosen by mode, using integer
        /// arithmetic, so the percentage is truncated before it becomes a decimal. Example: 150
        /// passes against 202 gives 15000 / 202 = 74, not 74.26.
        /// </summary>
        private static decimal get_pass_rate(DataView dv)
        {
            if (dv != null)
            {
                dv.RowFilter = "";
            }
            int SCnt = get_pass_records(dv);
            // The mode-dependent number is chosen first. When CAL50000 is not needed, the choice
            // below replaces it regardless of exclusion mode.
            int assign_num = ((MainForm.Instance.IsExcluded)?134:202);
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
            {
                assign_num = ((MainForm.Instance.IsExcluded)?408:612);
            }

            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                assign_num = 190;
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    assign_num = 576;
                }
            }

            return (SCnt * 100 / assign_num);
        }


        /// <summary>
        /// Any unremoved failure makes the result "F". Otherwise the result is "S" once the
        /// unremoved pass count reaches the number for the current mode, and "N" while it falls
        /// short.
        /// </summary>
        private static string get_test_result(DataView dv)
        {
            if (dv != null)
            {
                dv.RowFilter = "";
            }
            if (get_fail_records(dv) > 0) return "F";
            int SCnt = get_pass_records(dv);
            
            // Only "individual" uses the larger numbers below. Every other type, including
            // "individual2" and "average", uses the smaller ones. Example: in "individual" with
            // exclusion mode and CAL50000 needed, 410 passes give "S" and 400 give "N".
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type != "individual")
            {
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    if (SCnt >= 190) return "S";
                }
                else
                {
                    if (MainForm.Instance.IsExcluded)
                    {
                        // With excluded leads the success threshold is 134, the pass-rate
                        // denominator.
                        if (SCnt >= 134) return "S";
                    }
                    else
                    {
                        if (SCnt >= 202) return "S";
                    }
                }
            }
            else 
            {
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    if (SCnt >= 576) return "S";
                }
                else
                {
                    // Example: with exclusion mode off and CAL50000 needed, 612 passes or more
                    // give "S".
                    if (SCnt >= ((MainForm.Instance.IsExcluded)?408:612)) return "S";
                }
            }
            return "N";
        }

        /// <summary>
        /// Builds the HTML summary from aid01_test_result_master: one table for record 0, or one
        /// table for each of recordings 1 to 5 in "individual2". export_to_file drops the floating
        /// box, the Detail column and its links. A non-empty PassDate is added to each caption.
        /// </summary>
        public static string getHtmlSummary(string amplitude_code_display_This, bool export_to_file, string PassDate)
        {
            StringBuilder sb = new StringBuilder();
            if (!export_to_file)
            {
                // The floating box is written hidden with display:none and only for on-screen
                // output.
                sb.Append("<div id='staticcontent' style='display:none; position:absolute; border:1px solid black; background-color: lightyellow; width: 135px;'>");
                sb.Append("This content stays afloat and always in view, even if you scroll the page.");
                sb.Append("</div>");
            }

            int every_records_start = 0;
            int every_records_end = 0;

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                every_records_start = 1;
                every_records_end = 5;
            }

            for (int every = every_records_start; every <= every_records_end; every++) 
            {
                // Rows are listed in the master table's sequence order, one row per amplitude
                // summary at this record_line.
                string record_query = " select * from aid01_test_result_master where record_line=" + every.ToString() + " ";

                record_query = record_query + " order by sequence "; 
                DataView dv = DBfunc.db_getDV(record_query);

                sb.Append("<table width='100%' border='1' >");
                sb.Append("<caption class='summary'>");
                // The caption names the current test and the method for the report type. A Record
                // line is added only when every is above 0, which happens only in "individual2".
                sb.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Summary");
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                {
                    sb.Append(" (Analog Average Method)");
                }
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    sb.Append(" (Analog Individual Method I)");
                }
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                {
                    sb.Append(" (Analog Individual Method II)");
                }
                if (every > 0)
                {
                    sb.Append("<br/>Record:" + every.ToString());
                }
                if (PassDate != "")
                {
                    sb.Append("<br/>Report Date:" + PassDate);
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
                sb.Append("Pass Record");
                sb.Append("</th>");

                sb.Append("<th class='column1' scope='col'>");
                sb.Append("Fail Record");
                sb.Append("</th>");

                sb.Append("<th class='column1' scope='col'>");
                sb.Append("Excluded Record");
                sb.Append("</th>");

                sb.Append("<th class='column1' scope='col'>");
                sb.Append("Pass rate");
                sb.Append("</th>");

                // The Detail header is skipped under the same condition as the per-row link cell,
                // so the columns stay aligned in both modes.
                if (!export_to_file)
                {
                    sb.Append("<th class='column1' scope='col'>");
                    sb.Append("Detail");
                    sb.Append("</th>");

                }

                sb.Append("</tr>");
                sb.Append("</thead>");

                sb.Append("<tfoot>");
                for (int i = 0; i < dv.Count; i++)
                {
                    // Rows at odd indexes get the 'odd' class, so the second, fourth and later
                    // rows are striped.
                    if (i % 2 == 1)
                    {
                        sb.Append("<tr class='odd'>");
                    }
                    else
                    {
                        sb.Append("<tr>");
                    }

                    sb.Append("<th scope='row' class='column1' align='right' >");
                    sb.Append((i + 1).ToString());
                    sb.Append("</th>");

                    sb.Append("<td align='left'>");
                    // Underscores in the amplitude code are shown as spaces, so "a_b" displays as
                    // "a b".
                    sb.Append(DBfunc.DBNull_str(dv[i]["amplitude_code"], "").Replace("_", " "));
                    sb.Append("</td>");

                    // The result cell is colored pink for "F" and light green for "S". "N" is
                    // shown as N/A with no color.
                    switch (DBfunc.DBNull_str(dv[i]["test_result"], ""))
                    {
                        case "F":
                            sb.Append("<td align='left' style='background-color:pink;font-weight: bold;'>");
                            sb.Append("Fail!");
                            break;
                        case "S":
                            sb.Append("<td align='left' style='background-color:LightGreen;font-weight: bold;'>");
                            sb.Append("Success!");
                            break;
                        case "N":
                            sb.Append("<td align='left'  style='font-weight: bold;'>");
                            sb.Append("N/A");
                            break;
                    }
                    sb.Append("</td>");

                    sb.Append("<td align='right'>");
                    sb.Append(DBfunc.DBNull_str(dv[i]["total_tested_records"], ""));
                    sb.Append("</td>");

                    sb.Append("<td align='right'>");
                    sb.Append(DBfunc.DBNull_str(dv[i]["pass_records"], ""));
                    sb.Append("</td>");

                    sb.Append("<td align='right'>");
                    sb.Append(DBfunc.DBNull_str(dv[i]["fail_records"], ""));
                    sb.Append("</td>");

                    sb.Append("<td align='right'>");
                    sb.Append(DBfunc.DBNull_str(dv[i]["excluded_records"], ""));
                    sb.Append("</td>");

                    sb.Append("<td align='right'>");
                    sb.Append(DBfunc.DBNull_str(dv[i]["pass_rate"], ""));
                    sb.Append("%</td>");
                    if (!export_to_file)
                    {
                        sb.Append("<td align='right'>");
                        string testing_master_aid = "1";
                        string amplitude_code_selected = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                        // The link passes testing_master_aid "1", the amplitude code and this
                        // table's record_line, the same values get_html_master_line_report takes
                        // as amplitude_code and record_line.
                        string url = general.http_start_location() + "?testing_master_aid=" + testing_master_aid + "&amplitude_code=" + amplitude_code_selected + "&record_line=" + every.ToString();
                        sb.Append("<a href='" + url + "'>Detail<a/>");
                        sb.Append("</td>");
                    }

                    sb.Append("</tr>");
                }
                sb.Append("</tfoot>");
                sb.Append("</table>");
            }

            return sb.ToString();
        }

        public static string get_html_master_line_report_Trsnfomation(string wave_code, string wave_code_display_This, bool export_to_file, string PassDate)
        {
            StringBuilder sb_txts = new StringBuilder();

            string qy_mst = " select * from amplitude_code order by sequence ";
            DataView dv_mst = DBfunc.db_getDV(qy_mst);

            if (dv_mst.Count <= 0)
            {
                sb_txts.Append("error!");
                return sb_txts.ToString();
            }

            int every_records_start = 0;
            int every_records_end = 0;

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                every_records_start = 1;
                every_records_end = 5;
            }


            for (int every = every_records_start; every <= every_records_end; every++)
            {
                // Each table is preceded by a pagebreak div, so printed output starts every record
                // on its own page.
                sb_txts.Append("<div class='pagebreak'>&nbsp;</div>");
                sb_txts.Append("<table width='100%' border='1'>");
                sb_txts.Append("<caption>");
                sb_txts.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "]  <br/>Testing Result Detail:" + wave_code);
                if (every > 0)
                {
                    sb_txts.Append("<br/>Record:" + every.ToString());
                }
                if (PassDate != "")
                {
                    sb_txts.Append("<br/>Report Date:" + PassDate);
                }

                sb_txts.Append("</caption>");
                sb_txts.Append("<thead>");
                sb_txts.Append("<tr class='odd'>");

                sb_txts.Append("<td class='column1'>");
                sb_txts.Append("<br/>\n");
                sb_txts.Append("</td>");

                sb_txts.Append("<th class='column1' scope='col'>I</th>");
                sb_txts.Append("<th class='column1' scope='col'>II</th>");
                sb_txts.Append("<th class='column1' scope='col'>III</th>");
                sb_txts.Append("<th class='column1' scope='col'>aVR</th>");
                sb_txts.Append("<th class='column1' scope='col'>aVL</th>");
                sb_txts.Append("<th class='column1' scope='col'>aVF</th>");
                sb_txts.Append("<th class='column1' scope='col'>V1</th>");
                sb_txts.Append("<th class='column1' scope='col'>V2</th>");
                sb_txts.Append("<th class='column1' scope='col'>V3</th>");
                sb_txts.Append("<th class='column1' scope='col'>V4</th>");
                sb_txts.Append("<th class='column1' scope='col'>V5</th>");
                sb_txts.Append("<th class='column1' scope='col'>V6</th>");

                sb_txts.Append("</tr>");
                sb_txts.Append("</thead>");
                sb_txts.Append("<tfoot>");

                // The base query picks record 0. "individual" widens it to all recordings, and
                // "individual2" narrows it to this table's recording. The wave code goes through
                // sql_escape before it is quoted.
                string query = " select * from aid01_test_result_master_line  where wave_code='" + sql_escape(wave_code) + "'  and record_line=0 ";

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    query = " select * from aid01_test_result_master_line  where wave_code='" + sql_escape(wave_code) + "'  and record_line>0 ";
                }

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                {
                    query = " select * from aid01_test_result_master_line  where wave_code='" + sql_escape(wave_code) + "'  and record_line=" + every.ToString() + " ";
                }

                // A non-empty wave_code_display_This adds a second wave_code condition, so rows
                // appear only when it equals wave_code.
                if (wave_code_display_This != "")
                {
                    query = query + " and wave_code='" + sql_escape(wave_code_display_This) + "' ";
                }

                // Ordering by lead_code is what makes the cells appended below fill the lead
                // columns from left to right in that order.
                query = query + " order by lead_code ";
                DataView dv_ml = DBfunc.db_getDV(query);

                for (int i = 0; i < dv_mst.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        sb_txts.Append("<tr class='odd'>");
                    }
                    else
                    {
                        sb_txts.Append("<tr>");
                    }

                    // "individual" draws five sub-rows per amplitude, for recordings 1 to 5.
                    // "average", the empty type and "individual2" draw one sub-row.
                    int every_amp_column = 5;

                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {
                        every_amp_column = 1;
                    }

                    for (int every_amp = 1; every_amp <= every_amp_column; every_amp++)
                    {
                        sb_txts.Append("<td align='left'>");
                        // The label is the first word of amplitude_name when the name contains a
                        // space, and the whole name otherwise. Example: "abc def" shows "abc".
                        string[] amplitude_subname = DBfunc.DBNull_str(dv_mst[i]["amplitude_name"], "").Split(' ');
                        string amplitude_shortname = DBfunc.DBNull_str(dv_mst[i]["amplitude_name"], "");
                        if (amplitude_subname.Length > 1)
                        {
                            amplitude_shortname = amplitude_subname[0];

                        }
                        sb_txts.Append(amplitude_shortname);

                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                        {
                            sb_txts.Append(" [Record " + every_amp.ToString() + "]");
                        }

                        // In "individual" each sub-row is filtered to one recording. In other
                        // modes the amplitude alone picks the row's cells, because the query
                        // already fixed the record line.
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                        {
                            dv_ml.RowFilter = " amplitude_code='" + DBfunc.DBNull_str(dv_mst[i]["amplitude_code"], "") + "'  and record_line=" + every_amp.ToString() + " ";
                        }
                        else
                        {
                            dv_ml.RowFilter = " amplitude_code='" + DBfunc.DBNull_str(dv_mst[i]["amplitude_code"], "") + "' ";
                        }
                        sb_txts.Append("</td>");

                        for (int j = 0; j < dv_ml.Count; j++)
                        {
                            string every_amp_type = DBfunc.DBNull_str(dv_ml[j]["test_result"], "");
                            string every_amp_result_exclude = DBfunc.DBNull_str(dv_ml[j]["if_removed"], "");
                            bool ExludedLeads = false;
                            // Greying uses CTS_CSE_HoldingCurrentSelectedValue.IsExcluded, not
                            // MainForm.Instance.IsExcluded. It checks only the first character of
                            // lead_code, so leads "3" to "6" are greyed while "10" to "12", which
                            // start with '1', are not.
                            if (CTS_CSE_HoldingCurrentSelectedValue.IsExcluded)
                            {
                                string lead_code = DBfunc.DBNull_str(dv_ml[j]["lead_code"], "");
                                if ((lead_code[0] >= '3') && (lead_code[0] <= '6'))
                                    ExludedLeads = true;
                            }

                            // Cell color comes from the result: pink for "F", light green for "S"
                            // and light grey for "N". A removed row turns yellow, and a greyed
                            // lead overrides both, so grey beats yellow, which beats the result
                            // color.
                            switch (every_amp_type)
                            {
                                case "F":
                                    {
                                        string bg_Str = "pink";
                                        if (every_amp_result_exclude == "1")
                                        {
                                            bg_Str = "yellow";
                                        }
                                        if (ExludedLeads == true)
                                            bg_Str = "#CCCCCC";
                                        sb_txts.Append("<td align='left' style='background-color:" + bg_Str + ";'>");
                                        sb_txts.Append("<table style='border:0px;'>");
                                        sb_txts.Append("<tr><td style='border:0px;background-color:" + bg_Str + ";vertical-align: text-top;font-size:9px;'>");
                                        // Each cell stacks the standard value and its ± range at
                                        // the top left, the entered value in bold on the right,
                                        // and the stored difference below.
                                        sb_txts.Append("[" + DBfunc.DBNull_str(dv_ml[j]["compare_standard_value"], "") + "<br/>\n±" + DBfunc.DBNull_str(dv_ml[j]["standard_range"], "") + "]");
                                        sb_txts.Append("</td><td rowspan='1' style='width:50%;border:0px;background-color:" + bg_Str + ";font-size:9px;font-weight: bold;vertical-align:text-bottom;'>");
                                        sb_txts.Append(DBfunc.DBNull_str(dv_ml[j]["testing_input_value"], ""));
                                        sb_txts.Append("</td></tr>");
                                        sb_txts.Append("<tr><td style='border:0px;background-color:" + bg_Str + ";vertical-align:text-bottom;font-size:9px;'>");
                                        sb_txts.Append(DBfunc.DBNull_str(dv_ml[j]["result_difference"], ""));
                                        sb_txts.Append("</td><td style='width:50%;border:0px;background-color:" + bg_Str + ";font-size:9px;font-weight: bold;'>&nbsp;</td></tr>");
                                        sb_txts.Append("</table>");
                                        sb_txts.Append("</td>");
                                    }
                                    break;

                                case "S":
                                    {
                                        string bg_Str = "lightgreen";
                                        if (every_amp_result_exclude == "1")
                                        {
                                            bg_Str = "yellow";
                                        }
                                        if (ExludedLeads == true)
                                            bg_Str = "#CCCCCC";
                                        sb_txts.Append("<td align='left' style='background-color:" + bg_Str + ";'>");
                                        sb_txts.Append("<table style='border:0px;'>");
                                        sb_txts.Append("<tr><td style='border:0px;background-color:" + bg_Str + ";vertical-align: text-top;font-size:9px;'>");
                                        sb_txts.Append("[" + DBfunc.DBNull_str(dv_ml[j]["compare_standard_value"], "") + "<br/>\n±" + DBfunc.DBNull_str(dv_ml[j]["standard_range"], "") + "]");
                                        sb_txts.Append("</td><td rowspan='1' style='width:50%;border:0px;background-color:" + bg_Str + ";font-size:9px;font-weight: bold;vertical-align:text-bottom;'>");
                                        sb_txts.Append(DBfunc.DBNull_str(dv_ml[j]["testing_input_value"], ""));
                                        sb_txts.Append("</td></tr>");
                                        sb_txts.Append("<tr><td style='border:0px;background-color:" + bg_Str + ";vertical-align:text-bottom;font-size:9px;'>");
                                        sb_txts.Append(DBfunc.DBNull_str(dv_ml[j]["result_difference"], ""));
                                        sb_txts.Append("</td><td style='width:50%;border:0px;background-color:" + bg_Str + ";font-size:8px;font-weight: bold;'>&nbsp;</td></tr>");
                                        sb_txts.Append("</table>");
                                        sb_txts.Append("</td>");
                                    }
                                    break;


                                case "N":
                                    {
                                        string bg_Str = "#EEEEEE";
                                        if (every_amp_result_exclude == "1")
                                        {
                                            bg_Str = "yellow";
                                        }
                                        if (ExludedLeads == true)
                                            bg_Str = "#CCCCCC";
                                        sb_txts.Append("<td align='left' style='background-color:" + bg_Str + ";'>");
                                        sb_txts.Append("<table style='border:0px;'>");
                                        sb_txts.Append("<tr><td style='border:0px;background-color:" + bg_Str + ";vertical-align: text-top;font-size:9px;'>");
                                        sb_txts.Append("[" + DBfunc.DBNull_str(dv_ml[j]["compare_standard_value"], "") + "<br/>\n±" + DBfunc.DBNull_str(dv_ml[j]["standard_range"], "") + "]");
                                        sb_txts.Append("</td><td rowspan='1' style='font-weight: bold;background-color:" + bg_Str + ";width:50%;border:0px;font-size:9px;vertical-align:text-bottom;'>");
                                        // An untested cell shows N/A instead of the entered value,
                                        // but still shows the standard, the range and the stored
                                        // difference.
                                        sb_txts.Append("N/A");
                                        sb_txts.Append("</td></tr>");
                                        sb_txts.Append("<tr><td style='border:0px;background-color:" + bg_Str + ";vertical-align:text-bottom;font-size:9px;'>");
                                        sb_txts.Append(DBfunc.DBNull_str(dv_ml[j]["result_difference"], ""));
                                        sb_txts.Append("</td><td style='width:50%;border:0px;background-color:" + bg_Str + ";font-size:8px;font-weight: bold;'>&nbsp;</td></tr>");
                                        sb_txts.Append("</table>");
                                        if (every_amp_result_exclude != "1")
                                        {
                                            sb_txts.Append(" ");
                                        }
                                        sb_txts.Append("</td>");
                                    }
                                    break;
                            }
                        }
                        sb_txts.Append("</tr>");
                    }
                }
                sb_txts.Append("</tfoot>");
                sb_txts.Append("</table>");
            }
            return sb_txts.ToString();
        }



        /// <summary>
        /// Builds the detail table for one amplitude code, one row per line row in sequence order,
        /// with the lead names looked up from the lead_code table. It returns "error!" when that
        /// lookup table is empty.
        /// </summary>
        public static string get_html_master_line_report(string amplitude_code, string amplitude_code_display_This, string record_line, bool export_to_file, string PassDate)
        {
            StringBuilder sb_txt = new StringBuilder();

            // The base query reads record 0. "individual" shows all recordings together.
            string query = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_escape(amplitude_code) + "'  and record_line=0 ";

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
            {
                query = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_escape(amplitude_code) + "'  and record_line>0 ";
            }

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                // In "individual2" the record_line argument takes effect only when it is numeric
                // and above 0; otherwise the record 0 query stays. For example, "3" selects
                // recording 3, while "" or "0" falls back to record 0.
                if (general.IsNumeric(record_line) && Convert.ToInt32(record_line) > 0)
                {
                    query = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_escape(amplitude_code) + "'  and record_line=" + record_line + " ";
                }
            }

            // The CAL50000 condition is added to whichever query was chosen, so it applies in
            // every mode.
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                query = query + " and wave_code <> 'CAL50000' ";
            }

            query = query + " order by sequence ";
            DataView dv_ml = DBfunc.db_getDV(query);


            string query_lead = " select * from lead_code ";
            DataView dv_lead = DBfunc.db_getDV(query_lead);

            if (dv_lead.Count <= 0)
            {
                sb_txt.Append("error!");
                return sb_txt.ToString();
            }

            sb_txt.Append("<div class='pagebreak'>&nbsp;</div>");
            sb_txt.Append("<table width='100%' border='1'>");
            sb_txt.Append("<caption>");
            sb_txt.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "]  <br/>Testing Result Detail:" + amplitude_code.Replace("_", " "));

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                if (general.IsNumeric(record_line) && Convert.ToInt32(record_line) > 0)
                {
                    sb_txt.Append("<br/>Record:" + record_line);
                }
            }

            if (PassDate != "")
            {
                sb_txt.Append("<br/>Report Date:" + PassDate);
            }
            sb_txt.Append("</caption>");
            sb_txt.Append("<thead>");
            sb_txt.Append("<tr class='odd'>");

            sb_txt.Append("<td class='column1'>");
            sb_txt.Append("Index");
            sb_txt.Append("</td>");

            sb_txt.Append("<th class='column1' scope='col'>");
            sb_txt.Append("Wave");
            sb_txt.Append("</th>");

            sb_txt.Append("<th class='column1' scope='col'>");
            sb_txt.Append("Lead");
            sb_txt.Append("</th>");


            sb_txt.Append("<th class='column1' scope='col'>");
            sb_txt.Append("Testing Enter Value");
            sb_txt.Append("</th>");

            sb_txt.Append("<th class='column1' scope='col'>");
            sb_txt.Append("Standard Value");
            sb_txt.Append("</th>");

            sb_txt.Append("<th class='column1' scope='col'>");
            sb_txt.Append("Standard Range");
            sb_txt.Append("</th>");

            sb_txt.Append("<th class='column1' scope='col'>");
            sb_txt.Append("Absolute Result Difference");
            sb_txt.Append("</th>");

            sb_txt.Append("<th class='column1' scope='col'>");
            sb_txt.Append("If Excluded");
            sb_txt.Append("</th>");

            sb_txt.Append("<th class='column1' scope='col'>");
            sb_txt.Append("Testing Result");
            sb_txt.Append("</th>");

            sb_txt.Append("</tr>");
            sb_txt.Append("</thead>");

            sb_txt.Append("<tfoot>");
            for (int i = 0; i < dv_ml.Count; i++)
            {
                string every_amp_type = DBfunc.DBNull_str(dv_ml[i]["test_result"], "");

                if (i % 2 == 1)
                {
                    sb_txt.Append("<tr class='odd'>");
                }
                else
                {
                    sb_txt.Append("<tr>");
                }

                sb_txt.Append("<th scope='row' class='column1' align='right' >");
                sb_txt.Append((i + 1).ToString());
                sb_txt.Append("</th>");

                sb_txt.Append("<td align='right'>");
                sb_txt.Append(DBfunc.DBNull_str(dv_ml[i]["wave_code"], ""));

                // In both individual modes the wave cell also shows the row's recording, so rows
                // from different recordings can be told apart.
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                {
                    sb_txt.Append(" [Record " + DBfunc.DBNull_str(dv_ml[i]["record_line"], "") + "]");
                }

                sb_txt.Append("</td>");

                sb_txt.Append("<td align='right'>");
                // The lead name is the lead_code row whose aid equals this row's lead_code, with
                // "0" used when lead_code is missing. When no row matches, the cell is left empty.
                dv_lead.RowFilter = " aid=" + DBfunc.DBNull_str(dv_ml[i]["lead_code"], "0");
                if (dv_lead.Count > 0)
                {
                    sb_txt.Append(DBfunc.DBNull_str(dv_lead[0]["lead_name"], ""));
                }
                sb_txt.Append("</td>");


                sb_txt.Append("<td align='right'>");
                // Untested rows show blanks for the entered value and the difference, but still
                // show the standard and the range.
                if (every_amp_type == "N")
                {
                    sb_txt.Append("&nbsp;");
                }
                else
                {
                    sb_txt.Append(DBfunc.DBNull_str(dv_ml[i]["testing_input_value"], ""));
                }
                sb_txt.Append("</td>");

                sb_txt.Append("<td align='right'>");
                sb_txt.Append(DBfunc.DBNull_str(dv_ml[i]["compare_standard_value"], ""));
                sb_txt.Append("</td>");

                sb_txt.Append("<td align='left'>");
                sb_txt.Append("±" + DBfunc.DBNull_str(dv_ml[i]["standard_range"], ""));
                sb_txt.Append("</td>");

                sb_txt.Append("<td align='right'>");
                if (every_amp_type == "N")
                {
                    sb_txt.Append("&nbsp;");
                }
                else
                {
                    sb_txt.Append(DBfunc.DBNull_str(dv_ml[i]["result_difference"], ""));
                }
                sb_txt.Append("</td>");

                sb_txt.Append("<td align='right'>");
                string every_amp_result_exclude = DBfunc.DBNull_str(dv_ml[i]["if_removed"], "");
                // Rows marked removed show "Yes" in the exclusion column.
                if (every_amp_result_exclude == "1")
                {
                    sb_txt.Append("Yes");
                }
                else
                {
                    sb_txt.Append("&nbsp;");
                }
                sb_txt.Append("</td>");

                // A removed failure is shown in yellow instead of pink. Removal does not change
                // the color of "S" and "N" rows.
                switch (every_amp_type)
                {
                    case "F":
                        if (every_amp_result_exclude == "1")
                        {
                            sb_txt.Append("<td align='left' style='background-color:yellow;font-weight: bold;'>");
                        }
                        else
                        {
                            sb_txt.Append("<td align='left' style='background-color:pink;font-weight: bold;'>");
                        }
                        sb_txt.Append("Fail!");
                        break;
                    case "S":
                        sb_txt.Append("<td align='left' style='background-color:LightGreen;font-weight: bold;'>");
                        sb_txt.Append("Success!");
                        break;
                    case "N":
                        sb_txt.Append("<td align='left'  style='font-weight: bold;'>");
                        sb_txt.Append("N/A");
                        break;
                }
                sb_txt.Append("</td>");

                sb_txt.Append("</tr>");
            }
            sb_txt.Append("</tfoot>");
            sb_txt.Append("</table>");

            // On screen the table ends with a floating link back to the starting page, carrying
            // only testing_master_aid. Exported output leaves it out.
            if (!export_to_file)
            {
                string testing_master_aid = "1";
                string url = general.http_start_location() + "?testing_master_aid=" + testing_master_aid;
                sb_txt.Append("<div id='staticcontent' style='position:absolute; border:1px solid #B0C4DE; background-color: #F5FFFA; width: 135px;'>");
                sb_txt.Append("<a href='" + url + "'>  Back To Previous Page  <a/>");
                sb_txt.Append("</div>");
            }


            return sb_txt.ToString();
        }
    }
}
