/*
 * Compares entered interval and lead measurements with standard tables, marks the worst results as
 * excluded, scores each testing item and renders the results as HTML tables. The step01 methods
 * turn input rows into one result line per wave and measurement, and store the signed and absolute
 * difference from the standard. step02 sets if_removed on the lines with the largest absolute
 * difference, up to an allowed count. step03 turns the remaining lines into a mean, a standard
 * deviation and an S/F/N verdict on each master row. Report type and the NeedTestCAL50000 flag
 * decide which record_line values and wave codes each query covers. Writes are built as SQL
 * strings and run as one batch per method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Text;
using System.Data;
using evteRio;


namespace NorteVel
{
    /// <summary>
    /// Every member is static. The two standard views and the tolerance field are shared between
    /// calls, so an HTML method must load the standard view it needs before any
    /// check_if_value_normal_* call reads it. Methods report failure by returning a non-empty
    /// message and success by returning "", and callers tell the two apart only by comparing with
    /// "".
    /// </summary>
    internal class aid02_test_report
    {

        /// <summary>
        /// Loaded by get_html_master_line_report_Trsnfomation_part_one and
        /// get_html_master_line_report, and re-filtered by wave_code on every
        /// check_if_value_normal_partOne call. Whatever RowFilter is left on it depends on the last
        /// check that ran. It stays null until one of those two HTML methods has run.
        /// </summary>
        private static DataView standard_dv_partOne;
        /// <summary>
        /// Loaded by get_html_master_line_report_Trsnfomation_part_two and
        /// get_html_master_line_report. check_if_value_normal_partTwo overwrites its RowFilter with
        /// a wave_code plus duration_code pair on every call. It must be loaded before that method
        /// runs.
        /// </summary>
        private static DataView standard_dv_partTwo;
        /// <summary>
        /// Set as a side effect of check_if_value_normal_partOne and read when a part-one cell
        /// prints its "±" tolerance; each cell runs the check for itself first.
        /// </summary>
        private static decimal allow_difference_show;

        //PartOne
        /// <summary>
        /// 更新 PartOne 資料庫 DataTable
        /// </summary>
        /// <param name="result_type">Digital , Analog</param>
        /// <returns></returns>
        public static string master_line_process_step01_part_one(string result_type)
        {
            // The message this call returns is not checked. Only the result of
            // update_aid02_test_result_master on the next line can stop this method.
            update_exclude_standard_record(); // 全部紀錄都要做 因為可能是計算中途編輯

            // A non-empty message here stops the method before any line row is built. It returns a
            // fixed error text instead of the message it received.
            string update_master_error = update_aid02_test_result_master();

            if (update_master_error != "")
            {
                return (" error=345674534");
            }

            ArrayList sqlArrayL = new ArrayList();
            string sqlcmd = "";
            DataView standard_dv = new DataView();
            // When NeedTestCAL50000 is false, the standard query and every input query below leave
            // out the CAL50000 wave. Standards and inputs then cover the same set of waves.
            string sqlcmd2 = " select * from aid02_test_standard_PartOne ";
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sqlcmd2 = " select *  from aid02_test_standard_PartOne  where wave_code <> 'CAL50000' ";
            }
            standard_dv = evteRio.DBfunc.db_getDV(sqlcmd2);

            // A result_type other than "Digital" or "Analog" matches no case. sqlArrayL stays
            // empty, and the empty batch is still passed to DB_doCommandS at the end.
            switch (result_type)
            {
                case "Digital":
                    {
                        // Digital mode reads only record_line 0, which gives one input row per
                        // wave code. No averaging or per-record handling happens here.
                        sqlcmd = " select * from aid02_test_PartOne where record_line=0 ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            sqlcmd = " select *  from aid02_test_PartOne where record_line=0  and wave_code <> 'CAL50000' ";
                        }
                        DataView dv_testing_data = evteRio.DBfunc.db_getDV(sqlcmd);
                        // Each input row produces four update statements, one for each interval
                        // column. For example, three wave rows give twelve statements in
                        // sqlArrayL.
                        for (int i = 0; i < dv_testing_data.Count; i++)  // PD PRI QRS QT
                        {
                            // i_ms_code 0 to 3 picks PD, PRI, QRSD and QT, in that order. The same
                            // index picks the standard column in get_standard_part_one, so both
                            // mappings must keep the same order. The default label shares case 0,
                            // but the loop never passes a value above 3.
                            for (int i_ms_code = 0; i_ms_code < 4; i_ms_code++)
                            {
                                string uid = general.eJetMicro_SystemVariable_null_string();
                                string wave_code = DBfunc.DBNull_str(dv_testing_data[i]["wave_code"], "");
                                // Digital line rows are always written with record_line "0",
                                // whatever the input row holds.
                                string record_line = "0";
                                string m1, s1;
                                switch (i_ms_code)
                                {
                                    default:
                                    case 0: m1 = DBfunc.DBNull_str(dv_testing_data[i]["PD_ms_input"], ""); s1 = "PD_ms"; break;
                                    case 1: m1 = DBfunc.DBNull_str(dv_testing_data[i]["PRI_ms_input"], ""); s1 = "PRI_ms"; break;
                                    case 2: m1 = DBfunc.DBNull_str(dv_testing_data[i]["QRSD_ms_input"], ""); s1 = "QRSD_ms"; break;
                                    case 3: m1 = DBfunc.DBNull_str(dv_testing_data[i]["QT_ms_input"], ""); s1 = "QT_ms"; break;
                                }
                                // entered_value starts at "1" and falls to "0" only when the input
                                // is not numeric. It travels with the other cell values into the
                                // line-row update.
                                string entered_value = "1";
                                string standard_value = get_standard_part_one(standard_dv, wave_code, i_ms_code);
                                string result_difference = "0";
                                string result_difference_abs = "0";


                                // A non-numeric input is stored as "0", and both difference
                                // columns keep their initial "0". No decimal conversion is tried
                                // for it.
                                if (general.IsNumeric(m1) == false)
                                {
                                    m1 = "0";
                                    entered_value = "0";
                                }
                                else
                                {
                                    // Worked example: an input of 102 against a standard of 100
                                    // gives a difference of 2 and an absolute difference of 2. An
                                    // input of 95 gives -5 and 5. If no standard row exists,
                                    // get_standard_part_one returns "0", so the difference equals
                                    // the input.
                                    decimal m1_dec = Convert.ToDecimal(m1);
                                    decimal standard_value_dec = Convert.ToDecimal(standard_value);
                                    decimal the_result_difference = m1_dec - standard_value_dec;
                                    result_difference = the_result_difference.ToString();
                                    result_difference_abs = the_result_difference.ToString();
                                    if (the_result_difference < 0)
                                    {
                                        result_difference_abs = (the_result_difference * (-1)).ToString();
                                    }
                                }

                                // Every new line row starts with if_removed "0". Only the
                                // exclusion methods called from master_line_process_step02 set it
                                // to "1".
                                string if_removed = "0";
                                string remark = general.eJetMicro_SystemVariable_null_string();
                                string result_status = "0";



                                // Nothing is written yet. Each cell adds one SQL string, and the
                                // whole list runs in one DB_doCommandS call after both loops
                                // finish.
                                string update_sql = db_aid02_test_result_master_line.update(
                                    uid, wave_code, s1, record_line, result_status,
                                    m1, if_removed, remark, entered_value, standard_value,
                                    result_difference, result_difference_abs);

                                sqlArrayL.Add(update_sql);

                            }
                        }
                    }
                    break;

                case "Analog":
                    {
                        // In "average" mode, the record_line 0 rows only supply the list of wave
                        // codes, and the values come from analog_average over all record_line>0
                        // rows. The individual modes read each record_line>0 row and use that
                        // row's own value.
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                        {
                            sqlcmd = " select * from aid02_test_PartOne where record_line=0 ";
                            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                            {
                                sqlcmd = " select *  from aid02_test_PartOne where record_line=0  and wave_code <> 'CAL50000' ";
                            }
                        }
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                        {
                            sqlcmd = " select * from aid02_test_PartOne where record_line>0 ";
                            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                            {
                                sqlcmd = " select * from aid02_test_PartOne where record_line>0  and wave_code <> 'CAL50000' ";
                            }
                        }


                        DataView dv_testing_data = evteRio.DBfunc.db_getDV(sqlcmd);

                        // This view holds every per-record row and is read only by analog_average.
                        // It is loaded in every Analog mode, even when an individual mode never
                        // averages.
                        string all_normal_data = " select * from aid02_test_PartOne where record_line>0 ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            all_normal_data = " select *  from aid02_test_PartOne where record_line>0  and wave_code <> 'CAL50000' ";
                        }
                        DataView dv_striped_normal_data = evteRio.DBfunc.db_getDV(all_normal_data);

                        for (int i = 0; i < dv_testing_data.Count; i++)  // PD PRI QRS QT
                        {
                            for (int i_ms_code = 0; i_ms_code < 4; i_ms_code++)
                            {
                                string uid = general.eJetMicro_SystemVariable_null_string();
                                string wave_code = DBfunc.DBNull_str(dv_testing_data[i]["wave_code"], "");

                                // record_line stays "0" in every Analog mode. In the individual
                                // modes the input row's record_line is carried in result_status
                                // instead, a few lines further down.
                                string record_line = "0";
                                string m1 = "", s1 = "";
                                switch (i_ms_code)
                                {
                                    default:
                                    case 0:
                                        s1 = "PD_ms";
                                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                                        {
                                            // analog_average sets a wave_code RowFilter on
                                            // dv_striped_normal_data. It returns "" as soon as it
                                            // meets a non-numeric entry, and the IsNumeric check
                                            // below then stores "0" with entered_value "0".
                                            m1 = analog_average(dv_striped_normal_data, wave_code, i_ms_code);
                                        }
                                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                                            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                        {
                                            m1 = DBfunc.DBNull_str(dv_testing_data[i]["PD_ms_input"], "");
                                        }
                                        break;
                                    case 1:
                                        s1 = "PRI_ms";
                                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                                        {
                                            m1 = analog_average(dv_striped_normal_data, wave_code, i_ms_code);
                                        }
                                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                                            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                        {
                                            m1 = DBfunc.DBNull_str(dv_testing_data[i]["PRI_ms_input"], "");
                                        }
                                        break;
                                    case 2:
                                        s1 = "QRSD_ms";
                                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                                        {
                                            m1 = analog_average(dv_striped_normal_data, wave_code, i_ms_code);
                                        }
                                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                                            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                        {
                                            m1 = DBfunc.DBNull_str(dv_testing_data[i]["QRSD_ms_input"], "");
                                        }
                                        break;
                                    case 3:
                                        s1 = "QT_ms";
                                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                                        {
                                            m1 = analog_average(dv_striped_normal_data, wave_code, i_ms_code);
                                        }
                                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                                            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                        {
                                            m1 = DBfunc.DBNull_str(dv_testing_data[i]["QT_ms_input"], "");
                                        }
                                        break;
                                }


                                string entered_value = "1";
                                string standard_value = get_standard_part_one(standard_dv, wave_code, i_ms_code);
                                string result_difference = "0";
                                string result_difference_abs = "0";

                                if (general.IsNumeric(m1) == false)
                                {
                                    m1 = "0";
                                    entered_value = "0";
                                }
                                else
                                {
                                    decimal m1_dec = Convert.ToDecimal(m1);
                                    decimal standard_value_dec = Convert.ToDecimal(standard_value);
                                    decimal the_result_difference = m1_dec - standard_value_dec;
                                    result_difference = the_result_difference.ToString();
                                    result_difference_abs = the_result_difference.ToString();
                                    if (the_result_difference < 0)
                                    {
                                        result_difference_abs = (the_result_difference * (-1)).ToString();
                                    }
                                }

                                string if_removed = "0";
                                string remark = general.eJetMicro_SystemVariable_null_string();
                                string result_status = "0";

                                // For "individual" and "individual2", result_status takes the
                                // input row's record_line. That keeps rows for the same wave and
                                // interval apart in the line table. In "average" mode
                                // result_status stays "0".
                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                                            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                {
                                    result_status = DBfunc.DBNull_str(dv_testing_data[i]["record_line"], "");
                                }

                                string update_sql = db_aid02_test_result_master_line.update(
                                    uid, wave_code, s1, record_line, result_status,
                                    m1, if_removed, remark, entered_value, standard_value,
                                    result_difference, result_difference_abs);

                                sqlArrayL.Add(update_sql);

                            }
                        }



                    }
                    break;
            }

            // The ArrayList is copied to a string array for DB_doCommandS. An empty return means
            // success, and any other text is passed back with a step prefix.
            string globalCmdErrorMessage = evteRio.DBfunc.DB_doCommandS((string[])sqlArrayL.ToArray(typeof(string)));

            if (globalCmdErrorMessage != "")
            {
                return (" step1 part1 error=" + globalCmdErrorMessage);
            }

            return "";
        }


        /// <summary>
        /// 更新 PartTwo 資料庫 DataTable
        /// </summary>
        /// <param name="result_type"></param>
        /// <returns></returns>
        public static string master_line_process_step01_part_two(string result_type)
        {

            ArrayList sqlArrayL = new ArrayList();
            string sqlcmd = "";
            DataView standard_dv = new DataView();

            // Part two compares lead voltages, so its standard table is keyed by both wave_code
            // and duration_code, unlike part one, which uses wave_code alone.
            string sqlcmd2 = " select * from aid02_test_standard_PartTwo ";
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sqlcmd2 = " select *  from aid02_test_standard_PartTwo  where wave_code <> 'CAL50000' ";
            }
            standard_dv = evteRio.DBfunc.db_getDV(sqlcmd2);

            switch (result_type)
            {
                case "Digital":
                    {
                        sqlcmd = " select * from aid02_test_PartTwo where record_line=0 ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            sqlcmd = " select *  from aid02_test_PartTwo where record_line=0  and wave_code <> 'CAL50000' ";
                        }
                        DataView dv_testing_data = evteRio.DBfunc.db_getDV(sqlcmd);

                        // Each input row makes up to twelve statements, one per lead 1 to 12.
                        // Leads skipped by the exclusion check below make none.
                        for (int i = 0; i < dv_testing_data.Count; i++)
                        {
                            for (int i_lead = 1; i_lead < 13; i_lead++)
                            {
                                // IsExcludedColIdx takes a zero-based column index, so lead 1 is
                                // checked as 0. A skipped lead gets no line row at all. step03
                                // compares the line count with total_should_tested_records, and
                                // update_aid02_test_result_master lowers that total when
                                // IsExcluded is set.
                                if(MainForm.Instance.IsExcluded && MainForm.Instance.IsExcludedColIdx(i_lead - 1))
                                {
                                    continue;
                                }
                                string uid = general.eJetMicro_SystemVariable_null_string();
                                string wave_code = DBfunc.DBNull_str(dv_testing_data[i]["wave_code"], "");

                                // In part two, the third update argument is the row's
                                // duration_code and the fourth is the lead number. Part one passes
                                // the interval name and record_line in those places.
                                string duration_code = DBfunc.DBNull_str(dv_testing_data[i]["duration_code"], "");
                                string lead_code = i_lead.ToString();
                                string m1 = "";
                                // Column names are zero-padded below 10. Lead 3 reads "lead03v"
                                // and lead 11 reads "lead11v". get_standard_part_two and
                                // analog_average_part_two build their names the same way, with
                                // "_standard" appended in the standards table.
                                if (i_lead < 10)
                                {
                                    m1 = DBfunc.DBNull_str(dv_testing_data[i]["lead0" + i_lead.ToString() + "v"], "");
                                }
                                else
                                {
                                    m1 = DBfunc.DBNull_str(dv_testing_data[i]["lead" + i_lead.ToString() + "v"], "");
                                }
                                string entered_value = "1";
                                // The standard lookup filters standard_dv by both wave_code and
                                // duration_code. A missing pair yields "0", and the difference
                                // then equals the input.
                                string standard_value = get_standard_part_two(standard_dv, wave_code, duration_code, i_lead);
                                string result_difference = "0";
                                string result_difference_abs = "0";
                                if (general.IsNumeric(m1) == false)
                                {
                                    m1 = "0";
                                    entered_value = "0";
                                }
                                else
                                {
                                    decimal m1_dec = Convert.ToDecimal(m1);
                                    decimal standard_value_dec = Convert.ToDecimal(standard_value);
                                    decimal the_result_difference = m1_dec - standard_value_dec;
                                    result_difference = the_result_difference.ToString();
                                    result_difference_abs = the_result_difference.ToString();
                                    if (the_result_difference < 0)
                                    {
                                        result_difference_abs = (the_result_difference * (-1)).ToString();
                                    }
                                }


                                // result_status stays "0" for digital part-two rows. The lead
                                // number already tells the twelve rows of a wave and duration
                                // apart.
                                string result_status = "0";
                                string if_removed = "0";
                                string remark = general.eJetMicro_SystemVariable_null_string();

                                string update_sql = db_aid02_test_result_master_line.update(
                                    uid, wave_code, duration_code, lead_code, result_status,
                                    m1, if_removed, remark, entered_value, standard_value,
                                    result_difference, result_difference_abs);

                                sqlArrayL.Add(update_sql);
                            }
                        }

                    }
                    break;

                case "Analog":
                    {
                        // This is the same mode selection as part one. "average" reads record_line
                        // 0 only for the wave and duration list, and the individual modes read
                        // each record_line>0 row.
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                        {
                            sqlcmd = " select * from aid02_test_PartTwo where record_line=0 ";
                            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                            {
                                sqlcmd = " select *  from aid02_test_PartTwo where record_line=0  and wave_code <> 'CAL50000' ";
                            }
                        }
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                        {
                            sqlcmd = " select * from aid02_test_PartTwo where record_line>0 ";
                            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                            {
                                sqlcmd = " select *  from aid02_test_PartTwo where record_line>0  and wave_code <> 'CAL50000' ";
                            }
                        }

                        DataView dv_testing_data = evteRio.DBfunc.db_getDV(sqlcmd);

                        // This view holds every per-record part-two row and is used only by
                        // analog_average_part_two, which re-filters it on each call.
                        string sqlcmd_all_noraml = " select * from aid02_test_PartTwo where record_line>0 ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            sqlcmd_all_noraml = " select *  from aid02_test_PartTwo where record_line>0  and wave_code <> 'CAL50000' ";
                        }
                        DataView dv_striped_normal_data = evteRio.DBfunc.db_getDV(sqlcmd_all_noraml);

                        for (int i = 0; i < dv_testing_data.Count; i++)
                        {
                            for (int i_lead = 1; i_lead < 13; i_lead++)
                            {
                                if (MainForm.Instance.IsExcluded && MainForm.Instance.IsExcludedColIdx(i_lead - 1))
                                {
                                    continue;
                                }
                                string uid = general.eJetMicro_SystemVariable_null_string();
                                string wave_code = DBfunc.DBNull_str(dv_testing_data[i]["wave_code"], "");

                                string duration_code = DBfunc.DBNull_str(dv_testing_data[i]["duration_code"], "");
                                string lead_code = i_lead.ToString();
                                string m1 = "";
                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                                {
                                    // In average mode the cell is the mean over every record row
                                    // with this wave and duration, formatted to two decimals. A
                                    // non-numeric entry makes it "", and the value is then stored
                                    // as not entered.
                                    m1 = analog_average_part_two(dv_striped_normal_data, wave_code, duration_code, i_lead);
                                }
                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                                    CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                {
                                    if (i_lead < 10)
                                    {
                                        m1 = DBfunc.DBNull_str(dv_testing_data[i]["lead0" + i_lead.ToString() + "v"], "");
                                    }
                                    else
                                    {
                                        m1 = DBfunc.DBNull_str(dv_testing_data[i]["lead" + i_lead.ToString() + "v"], "");
                                    }
                                }


                                string entered_value = "1";
                                string standard_value = get_standard_part_two(standard_dv, wave_code, duration_code, i_lead);
                                string result_difference = "0";
                                string result_difference_abs = "0";
                                if (general.IsNumeric(m1) == false)
                                {
                                    m1 = "0";
                                    entered_value = "0";
                                }
                                else
                                {
                                    decimal m1_dec = Convert.ToDecimal(m1);
                                    decimal standard_value_dec = Convert.ToDecimal(standard_value);
                                    decimal the_result_difference = m1_dec - standard_value_dec;
                                    result_difference = the_result_difference.ToString();
                                    result_difference_abs = the_result_difference.ToString();
                                    if (the_result_difference < 0)
                                    {
                                        result_difference_abs = (the_result_difference * (-1)).ToString();
                                    }
                                }


                                string result_status = "0";

                                string if_removed = "0";

                                // In the individual modes, if_removed receives the input
                                // record_line. The update call passes if_removed in the fifth
                                // position, where part one passes its record number, and
                                // result_status ("0") in the seventh.
                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" ||
                                    CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                {
                                    if_removed = DBfunc.DBNull_str(dv_testing_data[i]["record_line"], "");
                                }

                                string remark = general.eJetMicro_SystemVariable_null_string();

                                string update_sql = db_aid02_test_result_master_line.update(
                                    uid, wave_code, duration_code, lead_code, if_removed,
                                    m1, result_status, remark, entered_value, standard_value,
                                    result_difference, result_difference_abs);

                                sqlArrayL.Add(update_sql);
                            }
                        }

                    }
                    break;
            }

            // The whole part-two batch runs at once. Its error text starts with " part2 error=",
            // which sets it apart from the part-one message.
            string globalCmdErrorMessage = evteRio.DBfunc.DB_doCommandS((string[])sqlArrayL.ToArray(typeof(string)));

            if (globalCmdErrorMessage != "")
            {
                return (" part2 error=" + globalCmdErrorMessage);
            }
            return "";
        }

        /// <summary>
        /// Recomputes excluded_records_standard for each master row and passes every other master
        /// field as the null string. Interval rows (PD, PRI, QRSD, QT) get "0" when
        /// NeedTestCAL50000 is true and "2" when it is false, or "32" for "individual". Lead rows
        /// get "4" when it is true and "2" when it is false, or "10" for "individual".
        /// "individual2" uses the non-individual values.
        /// </summary>
        public static string update_exclude_standard_record()
        {
            ArrayList sqlArrayL = new ArrayList();

            // Outside the individual modes, only record_line 0 masters are refreshed. ">=0" in the
            // individual modes also picks up the per-record masters 1 to 5 that "individual2"
            // keeps.
            string sqlcmd = " select * from aid02_test_result_master where record_line=0 order by aid ";
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual"
                || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                sqlcmd = " select * from aid02_test_result_master where record_line>=0 order by aid ";
            }


            DataView dv1 = evteRio.DBfunc.db_getDV(sqlcmd);
            for (int i = 0; i < dv1.Count; i++)
            {
                string master_aid = DBfunc.DBNull_str(dv1[i]["aid"], "0");
                string duration_code = DBfunc.DBNull_str(dv1[i]["duration_code"], "0");

                string test_result = general.eJetMicro_SystemVariable_null_string();
                string remark = general.eJetMicro_SystemVariable_null_string();
                string total_tested_valid_records = general.eJetMicro_SystemVariable_null_string();
                string excluded_records = general.eJetMicro_SystemVariable_null_string();
                string excluded_records_standard = general.eJetMicro_SystemVariable_null_string(); // 標準值

                string excluded_Availble = general.eJetMicro_SystemVariable_null_string();
                string excluded_Induce = general.eJetMicro_SystemVariable_null_string();

                string standard_Mean = general.eJetMicro_SystemVariable_null_string();
                string standard_STD = general.eJetMicro_SystemVariable_null_string();
                string result_Mean = general.eJetMicro_SystemVariable_null_string();
                string result_STD = general.eJetMicro_SystemVariable_null_string();
                string total_should_tested_records = general.eJetMicro_SystemVariable_null_string();

                // This test on the duration code is what sets part-one interval masters apart from
                // part-two lead masters here and in update_aid02_test_result_master. Every other
                // duration code falls into the lead branch.
                if (duration_code == "PD_ms" || duration_code == "PRI_ms" ||
                    duration_code == "QRSD_ms" || duration_code == "QT_ms")
                {
                    if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                    {
                        excluded_records_standard = "2";
                    }
                    else
                    {
                        excluded_records_standard = "0";
                    }

                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    {
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            excluded_records_standard = "32";
                        }
                    }
                }
                else
                {
                    if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                    {
                        excluded_records_standard = "2";
                    }
                    else
                    {
                        excluded_records_standard = "4";
                    }

                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    {
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            excluded_records_standard = "10";
                        }
                    }
                }



                // The master's own record_line is passed back unchanged, so "individual2" masters
                // keep their record numbers 1 to 5.
                string record_line = DBfunc.DBNull_str(dv1[i]["record_line"], "");


                string update_sql = db_aid02_test_result_master.update(
                    master_aid, duration_code, record_line, test_result, remark, total_should_tested_records,
                    total_tested_valid_records, excluded_records, excluded_records_standard, excluded_Availble, excluded_Induce,
                    standard_Mean, standard_STD, result_Mean, result_STD);

                sqlArrayL.Add(update_sql);
            }

            // A failed batch returns " error 231241=" plus the message.
            // update_aid02_test_result_master uses the same prefix, so the text alone does not
            // show which of the two failed.
            string globalCmdErrorMessage = evteRio.DBfunc.DB_doCommandS((string[])sqlArrayL.ToArray(typeof(string)));
            if (globalCmdErrorMessage != "")
            {
                return (" error 231241=" + globalCmdErrorMessage);
            }

            return "";
        }

        /// <summary>
        /// 更新 Line Record 表波形檢驗(未作標識)
        /// </summary>
        /// <returns></returns>
        public static string master_line_process_step02()
        {

            // The query below matches master rows against this value, so it picks which masters
            // get an exclusion pass. Traced with update_exclude_standard_record: when
            // NeedTestCAL50000 is true, part-one masters hold "0" and part-two masters hold "4",
            // so only part-two masters match. When it is false, both hold "2" and both match.
            string excluded_records_standards = "4";  // 沒有選 千1200
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)  // 有選千1200
            {
                excluded_records_standards = "2";
            }


            // "individual" with NeedTestCAL50000 false hands off to the two per-wave and
            // per-record methods and returns. The part-two pass runs only if the part-one pass
            // returned "".
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
            {
                if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)  // 有選千1200
                {
                    string result1 = update_exclued_data_individual_PartOne();

                    if (result1 != "")
                    {
                        return result1;
                    }
                    string result2 = update_exclued_data_individual_PartTwo();

                    return result2;
                }
            }

            // The loop covers record_line 0 alone, or records 1 to 5 for "individual2". Each
            // record has its own master rows.
            int loop_start = 0;
            int loop_end = 0;

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                loop_start = 1;
                loop_end = 5;
            }
            for (int i = loop_start; i <= loop_end; i++)
            {
                // Masters are read in sequence order, and each one is worked on separately with
                // its own line-row query.
                DataView master_testing_data = evteRio.DBfunc.db_getDV(
                                       " select * from aid02_test_result_master where record_line=" + i.ToString() + "  and excluded_records_standard=" + excluded_records_standards + " order by sequence ");

                for (int j = 0; j < master_testing_data.Count; j++)
                {
                    string duration_code = DBfunc.DBNull_str(master_testing_data[j]["duration_code"], "");

                    // With MainForm.Instance.IsExcluded set, lead codes 3 to 6 are left out of
                    // both the valid count and the exclusion ranking. For example, leads 1, 2 and
                    // 7 to 12 remain. Part-one rows carry lead 0 and always pass this filter.
                    string sqlcmd = MainForm.Instance.IsExcluded ? " select * from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and record_line=" + i.ToString() + " and (lead_code < 3 or lead_code > 6)" : " select * from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and record_line=" + i.ToString() + " ";
                    // The "individual" query ignores i and takes all record_line>0 rows for the
                    // duration. It also drops the lead filter chosen on the line above.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    {
                        sqlcmd = " select * from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and record_line>0 ";
                    }
                    // When NeedTestCAL50000 is false, the query is replaced again. This removes
                    // CAL50000 rows and also drops the lead filter set above.
                    if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)  // 有選千1200
                    {
                        sqlcmd = " select *  from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and wave_code <> 'CAL50000'  and record_line=" + i.ToString() + " ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                        {
                            sqlcmd = " select *  from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and wave_code <> 'CAL50000'  and record_line>0 ";
                        }
                    }

                    DataView detail_testing_data = evteRio.DBfunc.db_getDV(sqlcmd);
                    // get_total_tested_valid_records leaves the view filtered to
                    // if_entered_valid=1. update_exclued_data clears that filter first, so the
                    // ranking still covers every row returned by the query.
                    string int_valid_testing_record = get_total_tested_valid_records(detail_testing_data).ToString(); // 實際合格的測試數量
                    // Convert.ToInt32 below needs this master field to hold a whole number.
                    // update_aid02_test_result_master sets it before this step runs.
                    string should_testing_record = DBfunc.DBNull_str(master_testing_data[j]["total_should_tested_records"], "");
                    string int_excluded_records_standard = DBfunc.DBNull_str(master_testing_data[j]["excluded_records_standard"], "");





                    // 可排除的總數 = 實際合格的測試數量 - [ 應該要測試的總數 - 標準值 ];
                    int can_exclude_records = Convert.ToInt32(int_valid_testing_record) -
                        (Convert.ToInt32(should_testing_record) - Convert.ToInt32(int_excluded_records_standard)
                        );



                    // Worked example of the count: 200 valid rows, 204 expected and a standard of
                    // 4 give 200 - 200 = 0, so nothing is removed. 204 valid rows give 4 removals.
                    // The message returned here is not checked.
                    update_exclued_data(detail_testing_data, can_exclude_records);
                }

            }



            return "";
        }

        /// <summary>
        /// Used only for "individual" when NeedTestCAL50000 is false. For each part-one master
        /// holding standard "32", and for each wave code, it ranks that wave's record_line&gt;0
        /// line rows on its own. The rows with the largest absolute difference are marked removed.
        /// </summary>
        private static string update_exclued_data_individual_PartOne()
        {
            ArrayList sqlArrayL = new ArrayList();


            // Only the wave list is read here. CAL50000 is always left out because this path runs
            // only when NeedTestCAL50000 is false.
            DataView dv_wave_code = evteRio.DBfunc.db_getDV(" select * from wave_code where wave_code <> 'CAL50000' order by sequence ");



            string excluded_records_standards = "32";

            DataView master_testing_data = evteRio.DBfunc.db_getDV(
                                       " select * from aid02_test_result_master where record_line=0  and excluded_records_standard=" + excluded_records_standards + " order by sequence ");


            for (int j = 0; j < master_testing_data.Count; j++)
            {
                string duration_code = DBfunc.DBNull_str(master_testing_data[j]["duration_code"], "");

                // The query depends only on the duration code. Selection by wave happens
                // afterwards, in memory, through RowFilter.
                string sqlcmd2 = " select *  from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and wave_code <> 'CAL50000'  and record_line>0 ";


                for (int j2 = 0; j2 < dv_wave_code.Count; j2++)
                {
                    string wave_code = DBfunc.DBNull_str(dv_wave_code[j2]["wave_code"], "");
                    // The same query is re-run for every wave code and then filtered to that wave.
                    // The view therefore starts without the Sort set for the previous wave.
                    DataView detail_testing_data = evteRio.DBfunc.db_getDV(sqlcmd2);
                    detail_testing_data.RowFilter = " wave_code='" + wave_code + "' ";

                    int int_valid_testing_record = 0; // 實際合格的測試數量

                    for (int i_valid = 0; i_valid < detail_testing_data.Count; i_valid++)
                    {
                        if (DBfunc.DBNull_str(detail_testing_data[i_valid]["if_entered_valid"], "") == "1")
                        {
                            int_valid_testing_record++;
                        }
                    }


                    // These two values are fixed, so the count reduces to valid minus 3. For
                    // example, 5 valid entries give 2 removals, 4 give 1, and 3 or fewer give
                    // none.
                    int should_testing_record = 5;
                    int int_excluded_records_standard = 2;

                    int can_exclude_records = int_valid_testing_record - (should_testing_record - int_excluded_records_standard);

                    if (can_exclude_records > 0)
                    {
                        if (detail_testing_data.Count > 0)
                        {
                            // With the descending sort on absolute difference, index 0 is the row
                            // furthest from its standard. That row is the first to be marked
                            // removed.
                            detail_testing_data.Sort = " result_difference_absolute desc ";
                        }

                        for (int i = 0; i < detail_testing_data.Count; i++)
                        {
                            string uid = general.eJetMicro_SystemVariable_null_string();
                            string lead_code = DBfunc.DBNull_str(detail_testing_data[i]["lead_code"], "");

                            string record_line = general.eJetMicro_SystemVariable_null_string();

                            string result_status = general.eJetMicro_SystemVariable_null_string();
                            string if_removed = "0";
                            string remark = general.eJetMicro_SystemVariable_null_string();
                            string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                            string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                            string result_difference = general.eJetMicro_SystemVariable_null_string();
                            string result_difference_absolute = general.eJetMicro_SystemVariable_null_string();

                            // Every row of this wave and duration gets a statement, so a row
                            // outside the top can_exclude_records is reset to "0". When the count
                            // is zero or less, no statements are added and stored flags stay as
                            // they were.
                            if (i < can_exclude_records)
                            {
                                if_removed = "1";
                            }

                            record_line = DBfunc.DBNull_str(detail_testing_data[i]["record_line"], "");

                            // Only wave, duration, lead, record_line and if_removed carry values
                            // from the row. The other fields are passed as the null string.
                            string update_sql = db_aid02_test_result_master_line.update(
                                uid, wave_code, duration_code, lead_code, record_line, result_status,
                                if_removed, remark, testing_input_value, compare_standard_value,
                                result_difference, result_difference_absolute);

                            sqlArrayL.Add(update_sql);
                        }
                    }

                }
            }

            string globalCmdErrorMessage = evteRio.DBfunc.DB_doCommandS((string[])sqlArrayL.ToArray(typeof(string)));

            if (globalCmdErrorMessage != "")
            {
                return (" error =53345346 : " + globalCmdErrorMessage);
            }

            return "";
        }
        /// <summary>
        /// Used only for "individual" when NeedTestCAL50000 is false. For each part-two master
        /// holding standard "10", it ranks the lead rows of each record 1 to 5 separately, with
        /// CAL50000 left out.
        /// </summary>
        private static string update_exclued_data_individual_PartTwo()
        {
            ArrayList sqlArrayL = new ArrayList();


            string excluded_records_standards = "10";



            DataView master_testing_data = evteRio.DBfunc.db_getDV(
                                       " select * from aid02_test_result_master where record_line=0  and excluded_records_standard=" + excluded_records_standards + " order by sequence ");


            for (int j = 0; j < master_testing_data.Count; j++)
            {
                // Each record line is scored alone. This keeps one record's missing entries from
                // changing how many removals another record gets.
                for (int j_line = 1; j_line <= 5; j_line++)
                {
                    string duration_code = DBfunc.DBNull_str(master_testing_data[j]["duration_code"], "");

                    // Unlike the part-one pass, this query has no lead filter, so every lead row
                    // of the record enters the count and the ranking.
                    string sqlcmd2 = " select *  from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and wave_code <> 'CAL50000'  and record_line=" + j_line.ToString();


                    DataView detail_testing_data = evteRio.DBfunc.db_getDV(sqlcmd2);

                    int int_valid_testing_record = 0; // 實際合格的測試數量
                    for (int i_valid = 0; i_valid < detail_testing_data.Count; i_valid++)
                    {
                        if (DBfunc.DBNull_str(detail_testing_data[i_valid]["if_entered_valid"], "") == "1")
                        {
                            int_valid_testing_record++;
                        }
                    }


                    int should_testing_record = 192; // 204 排除100 1100 1200 12
                    int int_excluded_records_standard = 2;





                    // 可排除的總數 = 實際合格的測試數量 - [ 應該要測試的總數 - 標準值 ];
                    int can_exclude_records = int_valid_testing_record - (should_testing_record - int_excluded_records_standard);

                    // With 192 expected and a standard of 2, the count is valid minus 190. For
                    // example, 192 valid leads give 2 removals and 190 or fewer give none.
                    if (can_exclude_records > 0)
                    {
                        if (detail_testing_data.Count > 0)
                        {
                            detail_testing_data.Sort = " result_difference_absolute desc ";
                        }

                        // The wave code comes from each row, since one record and duration cover
                        // every wave in the ranking.
                        for (int i = 0; i < detail_testing_data.Count; i++)
                        {
                            string uid = general.eJetMicro_SystemVariable_null_string();
                            string wave_code = DBfunc.DBNull_str(detail_testing_data[i]["wave_code"], "");
                            string lead_code = DBfunc.DBNull_str(detail_testing_data[i]["lead_code"], "");

                            string record_line = general.eJetMicro_SystemVariable_null_string();

                            string result_status = general.eJetMicro_SystemVariable_null_string();
                            string if_removed = "0";
                            string remark = general.eJetMicro_SystemVariable_null_string();
                            string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                            string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                            string result_difference = general.eJetMicro_SystemVariable_null_string();
                            string result_difference_absolute = general.eJetMicro_SystemVariable_null_string();

                            if (i < can_exclude_records)
                            {
                                if_removed = "1";
                            }

                            record_line = DBfunc.DBNull_str(detail_testing_data[i]["record_line"], "");

                            string update_sql = db_aid02_test_result_master_line.update(
                                uid, wave_code, duration_code, lead_code, record_line, result_status,
                                if_removed, remark, testing_input_value, compare_standard_value,
                                result_difference, result_difference_absolute);

                            sqlArrayL.Add(update_sql);
                        }
                    }
                }



            }

            string globalCmdErrorMessage = evteRio.DBfunc.DB_doCommandS((string[])sqlArrayL.ToArray(typeof(string)));

            if (globalCmdErrorMessage != "")
            {
                return (" error =443585338 : " + globalCmdErrorMessage);
            }

            return "";
        }


        /// <summary>
        /// 更新 測試結果 大表格
        /// </summary>
        /// <returns></returns>
        public static string update_aid02_test_result_master()
        {

            // Sets total_should_tested_records on every master row and passes all other fields as
            // the null string. step02 and step03 read this value, and step03 stops with an error
            // when the line count differs from it.
            ArrayList sqlArrayL = new ArrayList();

            int loop_start = 0;
            int loop_end = 0;
            // 讓 individual2 個5個 result_master 都刷新
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                loop_start = 1;
                loop_end = 5;
            }
            // Masters for record_line 0 are refreshed, or masters 1 to 5 for "individual2", the
            // same range step02 and step03 walk.
            for (int i = loop_start; i <= loop_end; i++)
            {
                DataView master_testing_data = evteRio.DBfunc.db_getDV(
                                       " select * from aid02_test_result_master where record_line=" + i.ToString() + " order by aid ");


                for (int j = 0; j < master_testing_data.Count; j++)
                {
                    string uid = DBfunc.DBNull_str(master_testing_data[j]["aid"], "0");

                    string duration_code = DBfunc.DBNull_str(master_testing_data[j]["duration_code"], "0");

                    string test_result = general.eJetMicro_SystemVariable_null_string();
                    string remark = general.eJetMicro_SystemVariable_null_string();
                    string total_tested_valid_records = general.eJetMicro_SystemVariable_null_string();
                    string excluded_records = general.eJetMicro_SystemVariable_null_string();
                    string excluded_records_standard = general.eJetMicro_SystemVariable_null_string();

                    string excluded_Availble = general.eJetMicro_SystemVariable_null_string();
                    string excluded_Induce = general.eJetMicro_SystemVariable_null_string();

                    string standard_Mean = general.eJetMicro_SystemVariable_null_string();
                    string standard_STD = general.eJetMicro_SystemVariable_null_string();
                    string result_Mean = general.eJetMicro_SystemVariable_null_string();
                    string result_STD = general.eJetMicro_SystemVariable_null_string();
                    string total_should_tested_records = "";

                    // Interval masters expect 16 line rows without CAL50000 and 17 with it. Lead
                    // masters expect 192 without, and 204 with CAL50000, or 136 when
                    // MainForm.Instance.IsExcluded is set.
                    if (duration_code == "PD_ms" || duration_code == "PRI_ms" ||
                        duration_code == "QRSD_ms" || duration_code == "QT_ms")
                    {
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            total_should_tested_records = "16";
                        }
                        else
                        {
                            total_should_tested_records = "17";
                        }
                    }
                    else
                    {
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            total_should_tested_records = "192";
                        }
                        else
                        {
                            if (!MainForm.Instance.IsExcluded)
                            {
                                total_should_tested_records = "204";
                            }
                            else
                            {
                                total_should_tested_records = "136";
                            }

                        }
                    }

                    // "individual" keeps five records under one master, so the count is multiplied
                    // by five. For example, 16 becomes 80 and 192 becomes 960.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    {
                        total_should_tested_records = (Convert.ToInt32(total_should_tested_records) * 5).ToString();
                    }


                    // Non-"individual2" masters are always written back with record_line "0".
                    // "individual2" writes the loop's record number.
                    string record_line = "0";
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {
                        record_line = i.ToString();
                    }


                    string update_sql = db_aid02_test_result_master.update(
                        uid, duration_code, record_line, test_result, remark, total_should_tested_records,
                        total_tested_valid_records, excluded_records, excluded_records_standard, excluded_Availble, excluded_Induce,
                        standard_Mean, standard_STD, result_Mean, result_STD);

                    sqlArrayL.Add(update_sql);
                }
            }


            string globalCmdErrorMessage = evteRio.DBfunc.DB_doCommandS((string[])sqlArrayL.ToArray(typeof(string)));

            if (globalCmdErrorMessage != "")
            {
                return (" error 231241=" + globalCmdErrorMessage);
            }

            return "";
        }

        /// <summary>
        /// Marks the available_exclude_data rows with the largest result_difference_absolute as
        /// removed and writes "0" to every other row in the view. When the count is zero or less,
        /// no statements are built, and DB_doCommandS is called with an empty array.
        /// </summary>
        public static string update_exclued_data(DataView dv, int available_exclude_data)
        {

            ArrayList sqlArrayL = new ArrayList();
            // Clearing the filter undoes whatever RowFilter the caller left behind, such as the
            // if_entered_valid=1 set by get_total_tested_valid_records. Without this, rows that
            // were not entered would be neither ranked nor reset.
            dv.RowFilter = "";

            if (available_exclude_data > 0)
            {

                if (dv.Count > 0)
                {
                    // The sort takes effect for the indexer below, so position i runs from the
                    // largest absolute difference down.
                    dv.Sort = " result_difference_absolute desc ";
                }

                for (int i = 0; i < dv.Count; i++)
                {
                    string uid = general.eJetMicro_SystemVariable_null_string();
                    string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                    string duration_code = DBfunc.DBNull_str(dv[i]["duration_code"], "");
                    string lead_code = DBfunc.DBNull_str(dv[i]["lead_code"], "");

                    string result_status = general.eJetMicro_SystemVariable_null_string();
                    string if_removed = "0";
                    string remark = general.eJetMicro_SystemVariable_null_string();
                    string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                    string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                    string result_difference = general.eJetMicro_SystemVariable_null_string();
                    string result_difference_absolute = general.eJetMicro_SystemVariable_null_string();
                    // Worked example: with absolute differences 9, 7 and 3 and
                    // available_exclude_data 2, the rows at 9 and 7 get "1" and the row at 3 gets
                    // "0".
                    if (i < available_exclude_data)
                    {
                        if_removed = "1";
                    }

                    string record_line = DBfunc.DBNull_str(dv[i]["record_line"], "");

                    string update_sql = db_aid02_test_result_master_line.update(
                        uid, wave_code, duration_code, lead_code, record_line, result_status,
                        if_removed, remark, testing_input_value, compare_standard_value,
                        result_difference, result_difference_absolute);

                    sqlArrayL.Add(update_sql);

                }
            }

            string globalCmdErrorMessage = evteRio.DBfunc.DB_doCommandS((string[])sqlArrayL.ToArray(typeof(string)));

            if (globalCmdErrorMessage != "")
            {
                return (" error =495867458 : " + globalCmdErrorMessage);
            }

            return "";
        }

        /// <summary>
        /// 統計測試結果Dataview
        /// </summary>
        /// <returns></returns>
        public static string master_line_process_step03()
        {

            // Fills each master row with counts, mean and standard deviation of the non-removed
            // differences, and a verdict. Any master whose line count does not match
            // total_should_tested_records stops the method before the batch runs, so no master is
            // updated.
            ArrayList sqlArrayL = new ArrayList();

            int loop_start = 0;
            int loop_end = 0;
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                loop_start = 1;
                loop_end = 5;
            }
            for (int i = loop_start; i <= loop_end; i++)
            {

                DataView master_testing_data = evteRio.DBfunc.db_getDV(
                                       " select * from aid02_test_result_master where record_line=" + i.ToString() + " order by sequence ");

                for (int j = 0; j < master_testing_data.Count; j++)
                {
                    string duration_code = DBfunc.DBNull_str(master_testing_data[j]["duration_code"], "");

                    // The line-row selection matches master_line_process_step02, including leaving
                    // out leads 3 to 6 when MainForm.Instance.IsExcluded is set.
                    string sqlcmd = MainForm.Instance.IsExcluded ? " select * from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and record_line=" + i.ToString() + " and (lead_code < 3 or lead_code > 6)" : " select * from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and record_line=" + i.ToString() + " ";

                    // For "individual", i is 0, so "record_line>0" covers all five records. Here
                    // the lead filter is kept when IsExcluded is set, unlike in step02.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    {
                        if (MainForm.Instance.IsExcluded)
                        {
                            sqlcmd = " select * from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and record_line>" + i.ToString() + "  and (lead_code < 3 or lead_code > 6)";
                        }
                        else
                        {
                            sqlcmd = " select * from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and record_line>" + i.ToString() + " ";
                        }
                    }

                    // When NeedTestCAL50000 is false, the query is replaced by one without
                    // CAL50000 rows, and any lead filter is dropped.
                    if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)  // 有選千1200
                    {
                        sqlcmd = " select *  from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and wave_code <> 'CAL50000'  and record_line=" + i.ToString() + " ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                        {
                            sqlcmd = " select *  from aid02_test_result_master_line  where duration_code='" + duration_code + "'  and wave_code <> 'CAL50000'  and record_line>" + i.ToString() + " ";
                        }
                    }

                    DataView detail_testing_data = evteRio.DBfunc.db_getDV(sqlcmd);

                    // A non-numeric expected count stops the whole method right away. Masters
                    // handled in earlier passes are not written either, because the batch runs
                    // only at the end.
                    string should_testing_record = DBfunc.DBNull_str(master_testing_data[j]["total_should_tested_records"], "");
                    if (general.IsNumeric(should_testing_record) == false)
                    {
                        return ("error =3847834");
                    }

                    // The count check uses the unfiltered query result. For example, 203 line rows
                    // against an expected 204 return the error, and step03 writes nothing.
                    if (detail_testing_data.Count != Convert.ToInt32(should_testing_record))
                    {
                        return ("error = 93873538 = aid02_test_result_master_line count procedure 2!");
                    }

                    string uid = general.eJetMicro_SystemVariable_null_string();

                    // Each helper replaces the view's RowFilter rather than adding to it. The
                    // valid count is taken with if_entered_valid=1, then the excluded count with
                    // if_removed=1.
                    string total_tested_valid_records = get_total_tested_valid_records(detail_testing_data).ToString(); // 實際合格的測試數量
                    string excluded_records = get_excluded_records(detail_testing_data).ToString(); // 實際被排除的測試數量
                    string excluded_records_standard = general.eJetMicro_SystemVariable_null_string(); // 被允許可排除的總數
                    // excluded_Availble counts expected entries that are missing. For example, 20
                    // expected and 18 valid give 2. Only 0 lets the verdict below become S or F.
                    string excluded_Availble = (Convert.ToInt32(should_testing_record) - Convert.ToInt32(total_tested_valid_records)).ToString();
                    string excluded_Induce = general.eJetMicro_SystemVariable_null_string();

                    string standard_Mean = DBfunc.DBNull_str(master_testing_data[j]["standard_Mean"], ""); //標準值 _avg
                    string standard_STD = DBfunc.DBNull_str(master_testing_data[j]["standard_STD"], ""); //標準值 _std

                    // Both figures use result_difference from rows with if_removed=0 that hold
                    // numeric values, rounded to two decimals. Enumerable.Average inside
                    // GetAverage needs at least one such row.
                    string result_Mean = GetAverage(convert_dv_to_listDouble(detail_testing_data)).ToString();
                    string result_STD = GetStandardDeviation(convert_dv_to_listDouble(detail_testing_data)).ToString();

                    // Only the size of the mean difference is compared with standard_Mean, so -1.5
                    // and 1.5 are judged the same.
                    decimal judge_result_Mean = Convert.ToDecimal(result_Mean);
                    if (judge_result_Mean < 0)
                    {
                        judge_result_Mean = (judge_result_Mean * (-1));
                    }
                    decimal judge_result_STD = Convert.ToDecimal(result_STD);
                    if (judge_result_STD < 0)
                    {
                        judge_result_STD = (judge_result_STD * (-1));
                    }

                    // Worked example: with no missing entries, standard_Mean 2 and standard_STD 3,
                    // a mean of -1.5 and a deviation of 2.8 give "S". A deviation of 3.2 gives
                    // "F". Any missing entry leaves the verdict at "N".
                    string test_result = "N";

                    if (Convert.ToInt32(excluded_Availble) == 0)
                    {
                        if (Convert.ToDecimal(standard_Mean) >= judge_result_Mean &&
                            Convert.ToDecimal(standard_STD) >= judge_result_STD)
                        {
                            test_result = "S";
                        }
                        else
                        {
                            test_result = "F";
                        }
                    }




                    // "individual2" masters are written back under their own record number. Every
                    // other mode writes record_line "0".
                    string record_line = "0";
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {
                        record_line = i.ToString();
                    }
                    string remark = "";
                    string total_should_tested_records = should_testing_record;

                    string update_sql = db_aid02_test_result_master.update(
                        uid, duration_code, record_line, test_result, remark, total_should_tested_records,
                        total_tested_valid_records, excluded_records, excluded_records_standard, excluded_Availble, excluded_Induce,
                        standard_Mean, standard_STD, result_Mean, result_STD);

                    sqlArrayL.Add(update_sql);
                }
            }

            // On a failed batch, the database message is returned as-is, with no prefix.
            string globalCmdErrorMessage = evteRio.DBfunc.DB_doCommandS((string[])sqlArrayL.ToArray(typeof(string)));
            if (globalCmdErrorMessage != "")
            {
                return (globalCmdErrorMessage);
            }

            return "";
        }

        /// <summary>
        /// 找出資料庫當中 測試合格 (有填值的就算是合格) 的數量
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public static int get_total_tested_valid_records(DataView dv)
        {
            // This replaces any earlier RowFilter and leaves the view filtered after returning.
            // Callers that need every row again must clear or replace the filter.
            dv.RowFilter = " if_entered_valid=1 ";
            return dv.Count;
        }

        /// <summary>
        /// 找出資料庫當中 被排除的數量
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public static int get_excluded_records(DataView dv)
        {
            // This also replaces the RowFilter. The view stays limited to removed rows until the
            // next filter is set.
            dv.RowFilter = " if_removed=1 ";
            return dv.Count;
        }


        /// <summary>
        /// No standard row for the wave returns "0". A matching wave reads the first row's column
        /// for index 0 to 3 (PD, PRI, QRSD, QT). Any other index returns "".
        /// </summary>
        private static string get_standard_part_one(DataView dv, string wave_code, int Pms_code_index)
        {
            dv.RowFilter = " wave_code='" + wave_code + "' ";
            if (dv.Count <= 0)
            {
                return "0";
            }
            string standard0 = "";
            switch (Pms_code_index)
            {
                case 0: standard0 = DBfunc.DBNull_str(dv[0]["PD_ms_standard"], ""); break;
                case 1: standard0 = DBfunc.DBNull_str(dv[0]["PRI_ms_standard"], ""); break;
                case 2: standard0 = DBfunc.DBNull_str(dv[0]["QRSD_ms_standard"], ""); break;
                case 3: standard0 = DBfunc.DBNull_str(dv[0]["QT_ms_standard"], ""); break;
            }
            return standard0;
        }
        /// <summary>
        /// The filter needs both wave_code and duration_code. With no match the result is "0",
        /// otherwise the first matching row's padded lead column, for example lead 7 reads
        /// "lead07v_standard".
        /// </summary>
        private static string get_standard_part_two(DataView dv, string wave_code, string duration_code, int lead_index)
        {
            dv.RowFilter = " wave_code='" + wave_code + "' and duration_code='" + duration_code + "' ";
            if (dv.Count <= 0)
            {
                return "0";
            }
            string standard0 = "";
            if (lead_index < 10)
            {
                standard0 = DBfunc.DBNull_str(dv[0]["lead0" + lead_index.ToString() + "v_standard"], "");
            }
            else
            {
                standard0 = DBfunc.DBNull_str(dv[0]["lead" + lead_index.ToString() + "v_standard"], "");
            }


            return standard0;
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null value is passed through as null.
        /// </summary>
        private static string sql_text(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        #region 基礎 類比運算式
        /// <summary>
        /// Averages one interval column over every row for the wave, for example 100, 101 and 103
        /// give 304/3 formatted as "101.33". The first non-numeric entry ends the loop and returns
        /// "". The view keeps the wave_code filter set here.
        /// </summary>
        public static string analog_average(DataView dv, string wave_code, int Pms_code_index)
        {
            dv.RowFilter = " wave_code='" + wave_code + "' ";

            string m1 = "";
            decimal sum1;
            sum1 = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                switch (Pms_code_index)
                {
                    case 0: m1 = DBfunc.DBNull_str(dv[i]["PD_ms_input"], ""); break;
                    case 1: m1 = DBfunc.DBNull_str(dv[i]["PRI_ms_input"], ""); break;
                    case 2: m1 = DBfunc.DBNull_str(dv[i]["QRSD_ms_input"], ""); break;
                    case 3: m1 = DBfunc.DBNull_str(dv[i]["QT_ms_input"], ""); break;
                }
                if (general.IsNumeric(m1) == true)
                {
                    sum1 += Convert.ToDecimal(m1);
                }
                else
                {
                    return "";
                }
            }
            // The divisor is the number of filtered rows. Since any non-numeric row has already
            // returned "", every counted row has added to sum1.
            decimal sum2 = Convert.ToDecimal(dv.Count);
            decimal avg = sum1 / sum2;
            return avg.ToString("F2");
        }
        /// <summary>
        /// Works like analog_average but filters on wave and duration together and reads the padded
        /// lead column. For example, 1.0 and 1.5 give "1.25". A non-numeric lead value returns "".
        /// </summary>
        public static string analog_average_part_two(DataView dv, string wave_code, string duration_code, int lead_index)
        {
            dv.RowFilter = " wave_code='" + wave_code + "' and duration_code='" + duration_code + "' ";

            string m1 = "";
            decimal sum1;
            sum1 = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                if (lead_index < 10)
                {
                    m1 = DBfunc.DBNull_str(dv[i]["lead0" + lead_index.ToString() + "v"], "");
                }
                else
                {
                    m1 = DBfunc.DBNull_str(dv[i]["lead" + lead_index.ToString() + "v"], "");
                }
                if (general.IsNumeric(m1) == true)
                {
                    sum1 += Convert.ToDecimal(m1);
                }
                else
                {
                    return "";
                }
            }
            decimal result = sum1 / (decimal)dv.Count;
            return result.ToString("F2");
        }
        /// <summary>
        /// Builds the sample for the mean and the deviation. Only rows with if_removed=0 count, and
        /// a non-numeric result_difference is skipped instead of stopping the method. The view
        /// keeps this filter afterwards.
        /// </summary>
        private static List<double> convert_dv_to_listDouble(DataView dv)
        {
            List<double> lstData = new List<double>();  //最後的資料集合

            dv.RowFilter = " if_removed=0 ";

            for (int i = 0; i < dv.Count; i++)
            {
                if (general.IsNumeric(DBfunc.DBNull_str(dv[i]["result_difference"], "")) == true)
                {
                    lstData.Add(Convert.ToDouble(DBfunc.DBNull_str(dv[i]["result_difference"], "")));
                }
            }
            return lstData;
        }
        /// <summary>
        /// Gives the sample standard deviation, dividing by n - 1, rounded to two decimals. Fewer
        /// than two values give 0. Worked example: 1 and 3 have mean 2, squared deviations summing
        /// to 2, and 2 / 1 = 2, whose square root is about 1.414, so 1.41 is returned.
        /// </summary>
        private static double GetStandardDeviation(List<double> valueList)
        {
            if (valueList.Count < 2)
            {
                return 0;
            }

            //所有值的合计
            double sum = 0;
            //总平均数
            double fAverage = valueList.Average();
            for (int i = 0; i < valueList.Count; i++)
            {
                //计算方差的中间过程
                sum += Math.Pow((valueList[i] - fAverage), 2);
            }
            //计算方差
            double fStandardDeviattion = Math.Sqrt(sum / (valueList.Count - 1));

            // The result is rounded by formatting with "F2" and parsing the text back. Both steps
            // use the current culture, so the decimal separator matches.
            return Convert.ToDouble(fStandardDeviattion.ToString("F2"));
        }
        /// <summary>
        /// Rounds the mean to two decimals in the same format-and-parse way, for example 1.005
        /// formats as "1.01" or "1.00" depending on binary representation.
        /// </summary>
        private static double GetAverage(List<double> values)
        {
            return Convert.ToDouble(values.Average().ToString("F2"));
        }
        #endregion


        #region html

        /// <summary>
        /// Builds one summary table per record line, one table in total, or five for "individual2".
        /// Each table lists every master row in sequence order with verdict, counts, means and
        /// deviations. export_to_file false adds the floating div and a Detail column with links.
        /// </summary>
        public static string getHtmlSummary(bool export_to_file, string PassDate)
        {

            StringBuilder strHtmlL = new StringBuilder();

            // The floating div is added only for on-screen display. It starts hidden through
            // display:none.
            if (export_to_file == false)
            {
                strHtmlL.Append("<div id='staticcontent' style='display:none; position:absolute; border:1px solid black; background-color: lightyellow; width: 135px;'>");
                strHtmlL.Append("This content stays afloat and always in view, even if you scroll the page.");
                strHtmlL.Append("</div>");
            }

            // The loop range matches the one in step02 and step03, so every set of masters step03
            // filled gets its own table here.
            int loop_start = 0;
            int loop_end = 0;

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                loop_start = 1;
                loop_end = 5;
            }



            for (int i = loop_start; i <= loop_end; i++)
            {

                DataView master_testing_data = evteRio.DBfunc.db_getDV(
                                                        " select * from aid02_test_result_master where record_line=" + i.ToString() + " order by sequence ");


                // The caption shows the current test name and the analog method. The record number
                // appears only for values above 0, and the date only when PassDate is not empty.
                strHtmlL.Append("<table width='100%' border='1'>");
                strHtmlL.Append("<caption class='summary'>");
                strHtmlL.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Summary");
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                {
                    strHtmlL.Append(" (Analog Average Method)");
                }
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    strHtmlL.Append(" (Analog Individual Method I)");
                }
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                {
                    strHtmlL.Append(" (Analog Individual Method II)");
                }

                //Record
                if (i > 0)
                {
                    strHtmlL.Append("<br/>Record:" + i.ToString());
                }

                //Date
                if (PassDate != "")
                {
                    strHtmlL.Append("<br/>Report Date:" + PassDate);
                }

                strHtmlL.Append("</caption>");
                strHtmlL.Append("<thead>");
                strHtmlL.Append("<tr class='odd'>");
                strHtmlL.Append("<td class='column1'>");
                strHtmlL.Append("Index");
                strHtmlL.Append("</td>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("Testing Item");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("Testing Result");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("Already Tested Record");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("Excluded Record");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("Acceptable mean difference");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("Testing mean difference");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("Acceptable standard deviation");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("Testing standard deviation");
                strHtmlL.Append("</th>");

                if (export_to_file == false)
                {
                    strHtmlL.Append("<th class='column1' scope='col'>");
                    strHtmlL.Append("Detail");
                    strHtmlL.Append("</th>");
                }



                strHtmlL.Append("</tr>");
                strHtmlL.Append("</thead>");


                // The data rows go inside tfoot rather than tbody. Rows alternate between the
                // 'odd' class and no class, starting plain at index 0.
                strHtmlL.Append("<tfoot>");
                for (int i2 = 0; i2 < master_testing_data.Count; i2++)
                {
                    if (i2 % 2 == 1)
                    {
                        strHtmlL.Append("<tr class='odd'>");
                    }
                    else
                    {
                        strHtmlL.Append("<tr>");
                    }
                    strHtmlL.Append("<th scope='row' class='column1' align='right' >");
                    strHtmlL.Append((i2 + 1).ToString());
                    strHtmlL.Append("</th>");

                    strHtmlL.Append("<td align='left'>");
                    strHtmlL.Append(DBfunc.DBNull_str(master_testing_data[i2]["duration_code"], "").Replace("_", " "));
                    strHtmlL.Append("</td>");


                    // test_result holds the S/F/N verdict from master_line_process_step03, shown
                    // as a green Success, a pink Fail or N/A.
                    switch (DBfunc.DBNull_str(master_testing_data[i2]["test_result"], ""))
                    {
                        case "F":
                            strHtmlL.Append("<td align='left' style='background-color:pink;font-weight: bold;'>");
                            strHtmlL.Append("Fail!");
                            break;
                        case "S":
                            strHtmlL.Append("<td align='left' style='background-color:LightGreen;font-weight: bold;'>");
                            strHtmlL.Append("Success!");
                            break;
                        case "N":
                            strHtmlL.Append("<td align='left'  style='font-weight: bold;'>");
                            strHtmlL.Append("N/A");
                            break;
                    }

                    strHtmlL.Append("</td>");

                    strHtmlL.Append("<td align='right'>");
                    strHtmlL.Append(DBfunc.DBNull_str(master_testing_data[i2]["total_tested_valid_records"], ""));
                    strHtmlL.Append("</td>");

                    strHtmlL.Append("<td align='right'>");
                    strHtmlL.Append(DBfunc.DBNull_str(master_testing_data[i2]["excluded_records"], ""));
                    strHtmlL.Append("</td>");

                    strHtmlL.Append("<td align='right'>");
                    strHtmlL.Append(DBfunc.DBNull_str(master_testing_data[i2]["standard_Mean"], ""));
                    strHtmlL.Append("</td>");

                    strHtmlL.Append("<td align='right'>");
                    strHtmlL.Append(DBfunc.DBNull_str(master_testing_data[i2]["result_Mean"], ""));
                    strHtmlL.Append("</td>");

                    strHtmlL.Append("<td align='right'>");
                    strHtmlL.Append(DBfunc.DBNull_str(master_testing_data[i2]["standard_STD"], ""));
                    strHtmlL.Append("</td>");

                    strHtmlL.Append("<td align='right'>");
                    strHtmlL.Append(DBfunc.DBNull_str(master_testing_data[i2]["result_STD"], ""));
                    strHtmlL.Append("</td>");

                    if (export_to_file == false)
                    {
                        strHtmlL.Append("<td align='right'>");
                        // Each detail link carries a fixed testing_master_aid of "2", together
                        // with the row's duration_code and the table's record line, as query
                        // parameters after general.http_start_location().
                        string pass_master_aid = "2";
                        string duration_code = DBfunc.DBNull_str(master_testing_data[i2]["duration_code"], "");
                        string passDataURL = general.http_start_location() + "?testing_master_aid=" + pass_master_aid + "&duration_code=" + duration_code + "&record_line=" + i.ToString();
                        strHtmlL.Append("<a href='" + passDataURL + "'>Detail<a/>");
                        strHtmlL.Append("</td>");
                    }

                    strHtmlL.Append("</tr>");
                }
                strHtmlL.Append("</tfoot>");
                strHtmlL.Append("</table>");
            }

            return strHtmlL.ToString();
        }






        //PartOne
        public static string get_html_master_line_report_Trsnfomation_part_one(string PassDate)
        {
            // Loads standard_dv_partOne first, because every cell below calls
            // check_if_value_normal_partOne, which filters that shared view. It then builds one
            // grid per record line with a row per wave and PD, PRI, QRSD and QT columns.
            string sqlcmd1 = " select * from aid02_test_standard_PartOne ";
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sqlcmd1 = " select *  from aid02_test_standard_PartOne  where wave_code <> 'CAL50000' ";
            }
            standard_dv_partOne = evteRio.DBfunc.db_getDV(sqlcmd1);

            StringBuilder strHtmlL = new StringBuilder();

            // The grid rows come from the wave_code table in sequence order, not from the line
            // rows. A wave with no line rows still gets a labelled row with no value cells.
            string sqlcmd = " select * from wave_code order by sequence ";
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sqlcmd = " select *  from wave_code  where wave_code <> 'CAL50000'  order by sequence ";
            }
            DataView dv = evteRio.DBfunc.db_getDV(sqlcmd);


            int loop_start = 0;
            int loop_end = 0;
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                loop_start = 1;
                loop_end = 5;
            }

            for (int i = loop_start; i <= loop_end; i++)
            {

                strHtmlL.Append("<div class='pagebreak'>&nbsp;</div><table width='100%' border='1'>");
                strHtmlL.Append("<caption>");
                strHtmlL.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "]  <br/>Testing Result Detail: CTS Global Intervals (ms)");

                if (i > 0)
                {
                    strHtmlL.Append("<br/>Record:" + i.ToString());
                }

                if (PassDate != "")
                {
                    strHtmlL.Append("<br/>Report Date:" + PassDate);
                }
                strHtmlL.Append("</caption>");
                strHtmlL.Append("<thead>");
                strHtmlL.Append("<tr class='odd'>");
                strHtmlL.Append("<td class='column1'>");
                strHtmlL.Append("Index");
                strHtmlL.Append("</td>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("PD ms");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("PRI ms");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("QRSD ms");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("QT ms");
                strHtmlL.Append("</th>");
                strHtmlL.Append("</tr>");
                strHtmlL.Append("</thead>");

                // lead_code=0 selects part-one rows only, since part-two rows carry leads 1 to 12.
                // Cells are added in the order of the line rows' sequence column, and that order
                // decides which header column each value falls under.
                string sqlcmd2 = " select * from aid02_test_result_master_line where lead_code=0  and record_line=" + i.ToString();
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    sqlcmd2 = " select * from aid02_test_result_master_line where lead_code=0  and record_line>" + i.ToString();
                }

                sqlcmd2 += " order by sequence ";

                DataView dv_detail_data = evteRio.DBfunc.db_getDV(sqlcmd2);

                strHtmlL.Append("<tfoot>");
                for (int i2 = 0; i2 < dv.Count; i2++)
                {

                    if (i2 % 2 == 1)
                    {
                        strHtmlL.Append("<tr class='odd'>");
                    }
                    else
                    {
                        strHtmlL.Append("<tr>");
                    }


                    // Non-individual report types, including an empty one, show one row per wave.
                    // Any other value shows five, one per record 1 to 5, labelled "[Record n]"
                    // only for "individual".
                    int ms_code_bin = 5;
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {
                        ms_code_bin = 1;
                    }

                    for (int i_l = 1; i_l <= ms_code_bin; i_l++)
                    {
                        strHtmlL.Append("<td align='left'>");
                        strHtmlL.Append(DBfunc.DBNull_str(dv[i2]["wave_code"], ""));
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                        {
                            strHtmlL.Append(" [Record " + i_l.ToString() + "]");
                        }
                        strHtmlL.Append("</td>");

                        // In "individual" mode the filter also matches record_line to the row's
                        // record number, so each of the five rows shows that record's values.
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type != "individual")
                        {
                            dv_detail_data.RowFilter = " wave_code='" + DBfunc.DBNull_str(dv[i2]["wave_code"], "") + "' ";
                        }
                        else
                        {
                            dv_detail_data.RowFilter = " wave_code='" + DBfunc.DBNull_str(dv[i2]["wave_code"], "") + "'  and record_line=" + i_l.ToString() + " ";
                        }

                        for (int i3 = 0; i3 < dv_detail_data.Count; i3++)
                        {
                            string wave_code = DBfunc.DBNull_str(dv_detail_data[i3]["wave_code"], "");
                            // A missing testing_input_value becomes "0" so the tolerance check
                            // always gets a number. The cell still shows the raw text.
                            decimal pass_value = Convert.ToDecimal(DBfunc.DBNull_str(dv_detail_data[i3]["testing_input_value"], "0"));

                            string duration_code = DBfunc.DBNull_str(dv_detail_data[i3]["duration_code"], "");

                            // These numbers run 1 to 4, unlike the 0 to 3 indices used when rows
                            // are built. The mapping must stay in line with the switch in
                            // check_if_value_normal_partOne.
                            int ms_code = 0;
                            switch (duration_code)
                            {
                                case "PD_ms": ms_code = 1; break;
                                case "PRI_ms": ms_code = 2; break;
                                case "QRSD_ms": ms_code = 3; break;
                                case "QT_ms": ms_code = 4; break;
                            }

                            // 抓到這個有沒有填值
                            bool value_entered_valid;
                            // Only the exact text "0" counts as not entered. Any other value,
                            // including an empty one, is treated as entered.
                            if (DBfunc.DBNull_str(dv_detail_data[i3]["if_entered_valid"], "") == "0")
                            {
                                value_entered_valid = false;
                            }
                            else
                            {
                                value_entered_valid = true;
                            }

                            // 抓到這個有沒有 被移除
                            string if_removed = DBfunc.DBNull_str(dv_detail_data[i3]["if_removed"], "");

                            // Cells that were not entered are grey, or yellow when removed. They
                            // show the standard, the tolerance and the stored difference, with N/A
                            // in place of a value.
                            if (value_entered_valid == false)
                            {
                                // Sets allow_difference_show to this cell's tolerance.
                                check_if_value_normal_partOne(wave_code, ms_code, pass_value);
                                string judge_is_normal_color = "#EEEEEE";
                                if (if_removed == "1")
                                {
                                    judge_is_normal_color = "yellow";
                                }

                                strHtmlL.Append("<td align='left' style='background-color:" + judge_is_normal_color + ";'>");
                                strHtmlL.Append("<table style='border:0px;'>");
                                strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align: text-top;'>");
                                strHtmlL.Append("[" + DBfunc.DBNull_str(dv_detail_data[i3]["compare_standard_value"], "") + "<br/>\n\u00B1" + allow_difference_show.ToString() + "]");
                                strHtmlL.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                                strHtmlL.Append("N/A");
                                strHtmlL.Append("</td></tr>");
                                strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align:text-bottom;'>");
                                strHtmlL.Append(DBfunc.DBNull_str(dv_detail_data[i3]["result_difference"], ""));
                                strHtmlL.Append("</td><td style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                                strHtmlL.Append("</table>");
                                strHtmlL.Append("</td>");
                            }
                            else
                            {
                                bool judge_is_normal = false;
                                if (check_if_value_normal_partOne(wave_code, ms_code, pass_value))
                                {
                                    judge_is_normal = true;
                                }

                                // Colours: lightgreen when the value is within the tolerance, pink
                                // when it is outside. Yellow replaces either one when the row is
                                // removed.
                                string judge_is_normal_color = "";
                                if (judge_is_normal)
                                {
                                    judge_is_normal_color = "lightgreen";
                                    if (if_removed == "1")
                                    {
                                        judge_is_normal_color = "yellow";
                                    }
                                    strHtmlL.Append("<td align='left' style='background-color:" + judge_is_normal_color + ";'>");
                                    strHtmlL.Append("<table style='border:0px;'>");
                                    strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align: text-top;'>");
                                    strHtmlL.Append("[" + DBfunc.DBNull_str(dv_detail_data[i3]["compare_standard_value"], "") + "<br/>\n\u00B1" + allow_difference_show.ToString() + "]");
                                    strHtmlL.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                                    strHtmlL.Append(DBfunc.DBNull_str(dv_detail_data[i3]["testing_input_value"], ""));
                                    strHtmlL.Append("</td></tr>");
                                    strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align:text-bottom;'>");
                                    strHtmlL.Append(DBfunc.DBNull_str(dv_detail_data[i3]["result_difference"], ""));
                                    strHtmlL.Append("</td><td style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                                    strHtmlL.Append("</table>");
                                    strHtmlL.Append("</td>");
                                }
                                else
                                {
                                    judge_is_normal_color = "pink";
                                    if (if_removed == "1")
                                    {
                                        judge_is_normal_color = "yellow";
                                    }
                                    strHtmlL.Append("<td align='left' style='background-color:" + judge_is_normal_color + ";'>");
                                    strHtmlL.Append("<table style='border:0px;'>");
                                    strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align: text-top;'>");
                                    strHtmlL.Append("[" + DBfunc.DBNull_str(dv_detail_data[i3]["compare_standard_value"], "") + "<br/>\n\u00B1" + allow_difference_show.ToString() + "]");
                                    strHtmlL.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                                    strHtmlL.Append(DBfunc.DBNull_str(dv_detail_data[i3]["testing_input_value"], ""));
                                    strHtmlL.Append("</td></tr>");
                                    strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align:text-bottom;'>");
                                    strHtmlL.Append(DBfunc.DBNull_str(dv_detail_data[i3]["result_difference"], ""));
                                    strHtmlL.Append("</td><td style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                                    strHtmlL.Append("</table>");
                                    strHtmlL.Append("</td>");
                                }
                            }
                        }
                        strHtmlL.Append("</tr>");
                    }
                }
                strHtmlL.Append("</tfoot>");
                strHtmlL.Append("</table>");
            }

            return strHtmlL.ToString();
        }


        public static string get_html_master_line_report_Trsnfomation_part_two(string wave_code, string wave_code_display_This, bool export_to_file, string PassDate)
        {
            string sqlcmd1 = " select * from aid02_test_standard_PartTwo ";
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sqlcmd1 = " select *  from aid02_test_standard_PartTwo  where wave_code <> 'CAL50000' ";
            }
            standard_dv_partTwo = evteRio.DBfunc.db_getDV(sqlcmd1);

            StringBuilder strHtmlL = new StringBuilder();

            // duration_code supplies the grid rows in sequence order. An empty table returns the
            // plain text "error!" instead of any HTML.
            string sqlcmd = " select * from duration_code order by sequence ";
            DataView Dv2 = evteRio.DBfunc.db_getDV(sqlcmd);

            if (Dv2.Count <= 0)
            {
                strHtmlL.Append("error!");
                return strHtmlL.ToString();
            }

            int loop_start = 0;
            int loop_end = 0;
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                loop_start = 1;
                loop_end = 5;
            }

            for (int i = loop_start; i <= loop_end; i++)
            {
                strHtmlL.Append("<div class='pagebreak'>&nbsp;</div><table width='100%' border='1'>");
                strHtmlL.Append("<caption>");
                strHtmlL.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "]  <br/>Testing Result Detail:" + wave_code);

                if (i > 0)
                {
                    strHtmlL.Append("<br/>Record:" + i.ToString());
                }

                if (PassDate != "")
                {
                    strHtmlL.Append("<br/>Report Date:" + PassDate);
                }

                strHtmlL.Append("</caption>");
                strHtmlL.Append("<thead>");
                strHtmlL.Append("<tr class='odd'>");
                strHtmlL.Append("<td class='column1'>");
                strHtmlL.Append("Index");
                strHtmlL.Append("</td>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("I");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("II");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("III");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("aVR");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("aVL");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("aVF");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("V1");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("V2");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("V3");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("V4");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("V5");
                strHtmlL.Append("</th>");
                strHtmlL.Append("<th class='column1' scope='col'>");
                strHtmlL.Append("V6");
                strHtmlL.Append("</th>");
                strHtmlL.Append("</tr>");
                strHtmlL.Append("</thead>");

                // wave_code is escaped with sql_text before going into the literal. For
                // "individual", all record lines are read, and the five "[Record n]" rows below
                // split them.
                string sqlcmd2 = " select * from aid02_test_result_master_line  where wave_code='" + sql_text(wave_code) + "'  and record_line= " + i.ToString();
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    sqlcmd2 = " select * from aid02_test_result_master_line  where wave_code='" + sql_text(wave_code) + "'  and record_line>0 ";
                }

                // A non-empty wave_code_display_This adds a second test on wave_code. If it
                // differs from wave_code, the query returns no rows.
                if (wave_code_display_This != "")
                {
                    sqlcmd2 = sqlcmd2 + " and wave_code='" + sql_text(wave_code_display_This) + "' ";
                }


                // Cells are added in lead_code order, which is the order of the twelve lead
                // columns in the header.
                sqlcmd2 += " order by lead_code,sequence ";

                DataView paded_testing_data = evteRio.DBfunc.db_getDV(sqlcmd2);

                strHtmlL.Append("<tfoot>");
                for (int Dv2_i = 0; Dv2_i < Dv2.Count; Dv2_i++)
                {

                    if (Dv2_i % 2 == 1)
                    {
                        strHtmlL.Append("<tr class='odd'>");
                    }
                    else
                    {
                        strHtmlL.Append("<tr>");
                    }

                    // The rows-per-item rule matches the part-one grid, with five rows only when
                    // the report type is outside "average", "" and "individual2".
                    int ms_code_bin = 5;
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {

                        ms_code_bin = 1;

                    }

                    for (int i_l = 1; i_l <= ms_code_bin; i_l++)
                    {
                        strHtmlL.Append("<td align='left'>");
                        strHtmlL.Append(DBfunc.DBNull_str(Dv2[Dv2_i]["duration_name"], ""));
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                        {
                            strHtmlL.Append(" [Record " + i_l.ToString() + "]");
                        }


                        strHtmlL.Append("</td>");

                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type != "individual")
                        {
                            paded_testing_data.RowFilter = " duration_code='" + DBfunc.DBNull_str(Dv2[Dv2_i]["duration_code"], "") + "' ";
                        }
                        else
                        {
                            paded_testing_data.RowFilter = " duration_code='" + DBfunc.DBNull_str(Dv2[Dv2_i]["duration_code"], "") + "'  and record_line=" + i_l.ToString() + " ";
                        }


                        for (int i3 = 0; i3 < paded_testing_data.Count; i3++)
                        {

                            // judge_difference_normal holds the row's if_removed value, and "1"
                            // turns the cell yellow.
                            string judge_difference_normal = DBfunc.DBNull_str(paded_testing_data[i3]["if_removed"], "");
                            bool value_entered_valid;
                            if (DBfunc.DBNull_str(paded_testing_data[i3]["if_entered_valid"], "") == "0")
                            {
                                value_entered_valid = false;
                            }
                            else
                            {
                                value_entered_valid = true;
                            }

                            // This uses CTS_CSE_HoldingCurrentSelectedValue.IsExcluded, not
                            // MainForm.Instance.IsExcluded. Only the first character is compared,
                            // so leads "3" to "6" match while "10" to "12", which start with '1',
                            // do not.
                            bool ifStandard01 = false;
                            if (CTS_CSE_HoldingCurrentSelectedValue.IsExcluded)
                            {
                                string lead_index = DBfunc.DBNull_str(paded_testing_data[i3]["lead_code"], "");
                                if (lead_index[0] >= '3' && lead_index[0] <= '6')
                                {
                                    ifStandard01 = true;
                                }
                            }

                            // Colour order in every branch: grey #CCCCCC for the left-out leads
                            // overrides yellow for removed rows, and yellow overrides the base
                            // colour.
                            if (value_entered_valid == false)
                            {
                                string judge_is_normal_color = "#EEEEEE";
                                if (judge_difference_normal == "1")
                                {
                                    judge_is_normal_color = "yellow";
                                }

                                if (ifStandard01)
                                {
                                    judge_is_normal_color = "#CCCCCC";
                                }
 
                                strHtmlL.Append("<td align='left' style='background-color:" + judge_is_normal_color + ";'>");

                                strHtmlL.Append("<table style='border:0px;'>");
                                strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align: text-top;'>");
                                // The printed tolerance of 6 is the same fixed allow_difference
                                // that check_if_value_normal_partTwo applies to every lead.
                                strHtmlL.Append("[" + DBfunc.DBNull_str(paded_testing_data[i3]["compare_standard_value"], "") + "<br/>\n\u00B16]");
                                strHtmlL.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                                strHtmlL.Append("N/A");
                                strHtmlL.Append("</td></tr>");
                                strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align:text-bottom;'>");
                                strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i3]["result_difference"], ""));
                                strHtmlL.Append("</td><td style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                                strHtmlL.Append("</table></td>");
                            }
                            else
                            {
                                // Entered values are checked only for leads above 0. A row with
                                // lead 0 in this view gets no cell at all.
                                decimal pass_value = Convert.ToDecimal(DBfunc.DBNull_str(paded_testing_data[i3]["testing_input_value"], "0"));
                                int pass_Lead = Convert.ToInt32(DBfunc.DBNull_str(paded_testing_data[i3]["lead_code"], "0"));
                                if (pass_Lead > 0)
                                {
                                    bool judge_is_normal = false;
                                    // The check uses the method's wave_code parameter together
                                    // with the row's own duration and lead.
                                    if (check_if_value_normal_partTwo(wave_code, DBfunc.DBNull_str(paded_testing_data[i3]["duration_code"], ""), pass_Lead, pass_value) == true)
                                    {
                                        judge_is_normal = true;
                                    }

                                    string judge_is_normal_color = "";
                                    if (judge_is_normal)
                                    {
                                        judge_is_normal_color = "lightgreen";
                                        if (judge_difference_normal == "1")
                                        {
                                            judge_is_normal_color = "yellow";
                                        }

                                        if (ifStandard01)
                                        {
                                            judge_is_normal_color = "#CCCCCC";
                                        }
                                        strHtmlL.Append("<td align='left' style='background-color:" + judge_is_normal_color + ";'>");

                                        strHtmlL.Append("<table style='border:0px;'>");
                                        strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align: text-top;'>");
                                        strHtmlL.Append("[" + DBfunc.DBNull_str(paded_testing_data[i3]["compare_standard_value"], "") + "<br/>\n\u00B16]");
                                        strHtmlL.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                                        strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i3]["testing_input_value"], ""));
                                        strHtmlL.Append("</td></tr>");
                                        strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align:text-bottom;'>");
                                        strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i3]["result_difference"], ""));
                                        strHtmlL.Append("</td><td style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                                        strHtmlL.Append("</table>");

                                        strHtmlL.Append("</td>");
                                    }
                                    else
                                    {
                                        judge_is_normal_color = "pink";
                                        if (judge_difference_normal == "1")
                                        {
                                            judge_is_normal_color = "yellow";
                                        }

                                        if (ifStandard01)
                                        {
                                            judge_is_normal_color = "#CCCCCC";
                                        }

                                        strHtmlL.Append("<td align='left' style='background-color:" + judge_is_normal_color + ";'>");
                                        strHtmlL.Append("<table style='border:0px;'>");
                                        strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align: text-top;'>");
                                        strHtmlL.Append("[" + DBfunc.DBNull_str(paded_testing_data[i3]["compare_standard_value"], "") + "<br/>\n\u00B16]");
                                        strHtmlL.Append("</td><td rowspan='1' style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;vertical-align:text-bottom;'>");
                                        strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i3]["testing_input_value"], ""));
                                        strHtmlL.Append("</td></tr>");
                                        strHtmlL.Append("<tr><td style='border:0px;background-color:" + judge_is_normal_color + ";font-size:9px;vertical-align:text-bottom;'>");
                                        strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i3]["result_difference"], ""));
                                        strHtmlL.Append("</td><td style='width:60%;border:0px;background-color:" + judge_is_normal_color + ";font-size:10px;font-weight: bold;'>&nbsp;</td></tr>");
                                        strHtmlL.Append("</table>");

                                        strHtmlL.Append("</td>");

                                    }
                                }
                            }
                        }
                        strHtmlL.Append("</tr>");
                    }
                }
                strHtmlL.Append("</tfoot>");
                strHtmlL.Append("</table><br/><br/>");
            }
            return strHtmlL.ToString();
        }

        /// <summary>
        /// Lists every line row of one duration code as a table, showing entered value, standard,
        /// absolute difference, exclusion and a possible-abnormal flag. It loads both standard
        /// views because lead 0 rows are checked against part one and the others against part two.
        /// </summary>
        public static string get_html_master_line_report(string duration_code, string record_line, bool export_to_file, string PassDate)
        {
            string sqlcmd1 = " select * from aid02_test_standard_PartOne ";
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sqlcmd1 = " select *  from aid02_test_standard_PartOne  where wave_code <> 'CAL50000' ";
            }
            standard_dv_partOne = evteRio.DBfunc.db_getDV(sqlcmd1);


            string sqlcmd1_2 = " select * from aid02_test_standard_PartTwo ";
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                sqlcmd1_2 = " select *  from aid02_test_standard_PartTwo  where wave_code <> 'CAL50000' ";
            }
            standard_dv_partTwo = evteRio.DBfunc.db_getDV(sqlcmd1_2);


            StringBuilder strHtmlL = new StringBuilder();

            // The escaped code goes into every query built below. The caption and the tolerance
            // checks use the raw duration_code.
            string duration_code_sql = sql_text(duration_code);

            // Query choices: record_line 0 by default, all record_line>0 for "individual", and
            // CAL50000 left out when NeedTestCAL50000 is false.
            string sqlRandErrorMessage = " select * from aid02_test_result_master_line  where duration_code='" + duration_code_sql + "'  and record_line=0  order by sequence ";
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
            {
                sqlRandErrorMessage = " select * from aid02_test_result_master_line  where duration_code='" + duration_code_sql + "'  and record_line>0  order by sequence ";
            }
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)  // 有選千1200
            {
                sqlRandErrorMessage = " select *  from aid02_test_result_master_line  where duration_code='" + duration_code_sql + "'  and wave_code <> 'CAL50000'  and record_line=0  order by sequence ";
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    sqlRandErrorMessage = " select *  from aid02_test_result_master_line  where duration_code='" + duration_code_sql + "'  and wave_code <> 'CAL50000'  and record_line>0  order by sequence ";
                }
            }

            // For "individual2" with a numeric record_line above 0, this replaces every earlier
            // query with one for that record alone. A non-numeric or zero record_line keeps the
            // record_line 0 query chosen above.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                if (general.IsNumeric(record_line) && Convert.ToInt32(record_line) > 0)
                {
                    sqlRandErrorMessage = " select * from aid02_test_result_master_line  where duration_code='" + duration_code_sql + "'  and record_line=" + record_line + "  order by sequence ";
                    if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)  // 有選千1200
                    {
                        sqlRandErrorMessage = " select * from aid02_test_result_master_line  where duration_code='" + duration_code_sql + "'  and wave_code <> 'CAL50000'  and record_line=" + record_line + "  order by sequence ";
                    }

                }
            }

            // The rows come back in sequence order, and each one becomes a table row numbered from
            // 1.
            DataView paded_testing_data = evteRio.DBfunc.db_getDV(sqlRandErrorMessage);


            strHtmlL.Append("<div class='pagebreak'>&nbsp;</div><table width='100%' border='1'>");
            strHtmlL.Append("<caption>");
            strHtmlL.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Detail:" + duration_code.Replace("_", " "));

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                if (general.IsNumeric(record_line) && Convert.ToInt32(record_line) > 0)
                {
                    strHtmlL.Append("<br/>Record:" + record_line);
                }
            }

            if (PassDate != "")
            {
                strHtmlL.Append("<br/>Report Date:" + PassDate);
            }
            strHtmlL.Append("</caption>");
            strHtmlL.Append("<thead>");
            strHtmlL.Append("<tr class='odd'>");
            strHtmlL.Append("<td class='column1'>");
            strHtmlL.Append("Index");
            strHtmlL.Append("</td>");
            strHtmlL.Append("<th class='column1' scope='col'>");
            strHtmlL.Append("Wave");
            strHtmlL.Append("</th>");
            strHtmlL.Append("<th class='column1' scope='col'>");
            strHtmlL.Append("Lead");
            strHtmlL.Append("</th>");
            strHtmlL.Append("<th class='column1' scope='col'>");
            strHtmlL.Append("Testing Enter Value");
            strHtmlL.Append("</th>");
            strHtmlL.Append("<th class='column1' scope='col'>");
            strHtmlL.Append("Standard Value");
            strHtmlL.Append("</th>");
            strHtmlL.Append("<th class='column1' scope='col'>");
            strHtmlL.Append("Absolute Result Difference");
            strHtmlL.Append("</th>");
            strHtmlL.Append("<th class='column1' scope='col'>");
            strHtmlL.Append("If Excluded");
            strHtmlL.Append("</th>");
            strHtmlL.Append("<th class='column1' scope='col'>");
            strHtmlL.Append("Possible Abnormal");
            strHtmlL.Append("</th>");
            strHtmlL.Append("</tr>");
            strHtmlL.Append("</thead>");


            // Lead names are found by filtering this view on aid equal to the line's lead_code.
            // Each row with a lead other than "0" reads the first match.
            DataView lead_dv = evteRio.DBfunc.db_getDV(" select * from lead_code ");


            strHtmlL.Append("<tfoot>");
            for (int i = 0; i < paded_testing_data.Count; i++)
            {
                string pass_if_entered_valid = DBfunc.DBNull_str(paded_testing_data[i]["if_entered_valid"], "");

                if (i % 2 == 1)
                {
                    strHtmlL.Append("<tr class='odd'>");
                }
                else
                {
                    strHtmlL.Append("<tr>");
                }


                strHtmlL.Append("<th scope='row' class='column1' align='right' >");
                strHtmlL.Append((i + 1).ToString());
                strHtmlL.Append("</th>");

                strHtmlL.Append("<td align='right'>");
                strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i]["wave_code"], ""));
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                {
                    strHtmlL.Append(" [Record " + DBfunc.DBNull_str(paded_testing_data[i]["record_line"], "") + "]");
                }
                strHtmlL.Append("</td>");

                strHtmlL.Append("<td align='right'>");
                string lead_code = DBfunc.DBNull_str(paded_testing_data[i]["lead_code"], "");
                // Lead "0" marks a part-one interval row and is shown as N/A. Any other lead is
                // looked up by name.
                if (lead_code != "0")
                {
                    lead_dv.RowFilter = " aid='" + lead_code + "' ";
                    strHtmlL.Append(lead_dv[0]["lead_name"]);
                }
                else
                {
                    strHtmlL.Append("&nbsp;N/A");
                }
                strHtmlL.Append("</td>");

                strHtmlL.Append("<td align='right'>");
                // Rows that were not entered show blank value and difference cells, while the
                // standard value is always shown.
                if (pass_if_entered_valid == "0")
                {
                    strHtmlL.Append("&nbsp;");
                }
                else
                {
                    strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i]["testing_input_value"], ""));
                }
                strHtmlL.Append("</td>");

                strHtmlL.Append("<td align='right'>");
                strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i]["compare_standard_value"], ""));
                strHtmlL.Append("</td>");

                strHtmlL.Append("<td align='right'>");
                if (pass_if_entered_valid == "0")
                {
                    strHtmlL.Append("&nbsp;");
                }
                else
                {
                    strHtmlL.Append(DBfunc.DBNull_str(paded_testing_data[i]["result_difference_absolute"], ""));
                }
                strHtmlL.Append("</td>");

                strHtmlL.Append("<td align='right'>");
                string if_removed = DBfunc.DBNull_str(paded_testing_data[i]["if_removed"], "");
                if (if_removed == "1")
                {
                    strHtmlL.Append("Yes");
                }
                else
                {
                    strHtmlL.Append("&nbsp;");
                }
                strHtmlL.Append("</td>");







                // Rows with lead 0 are judged against part-one tolerances by interval, and the
                // others against the part-two tolerance of 6. A non-numeric testing_input_value
                // runs neither check, so the row is flagged.
                bool judge_is_normal = false;
                if (lead_code != "0")
                {
                    // 下部波形
                    if (general.IsNumeric(DBfunc.DBNull_str(paded_testing_data[i]["testing_input_value"], "")) == true)
                    {
                        string wave_code = DBfunc.DBNull_str(paded_testing_data[i]["wave_code"], "");
                        decimal pass_value = Convert.ToDecimal(DBfunc.DBNull_str(paded_testing_data[i]["testing_input_value"], "0"));
                        int pass_Lead = Convert.ToInt32(DBfunc.DBNull_str(paded_testing_data[i]["lead_code"], "0"));
                        if (check_if_value_normal_partTwo(wave_code, duration_code, pass_Lead, pass_value) == true)
                        {
                            judge_is_normal = true;
                        }

                        // A part-two value that was not entered is never flagged as abnormal.
                        if (DBfunc.DBNull_str(paded_testing_data[i]["if_entered_valid"], "") == "0")
                        {
                            judge_is_normal = true;
                        }
                    }
                }
                else
                {
                    //固定波形
                    if (general.IsNumeric(DBfunc.DBNull_str(paded_testing_data[i]["testing_input_value"], "")) == true)
                    {

                        // This branch handles interval rows. The interval comes from the
                        // duration_code parameter through the same 1 to 4 mapping used in the
                        // part-one grid.
                        string wave_code = DBfunc.DBNull_str(paded_testing_data[i]["wave_code"], "");
                        decimal pass_value = Convert.ToDecimal(DBfunc.DBNull_str(paded_testing_data[i]["testing_input_value"], "0"));
                        int pass_Lead = Convert.ToInt32(DBfunc.DBNull_str(paded_testing_data[i]["lead_code"], "0"));

                        int ms_code = 0;
                        switch (duration_code)
                        {
                            case "PD_ms": ms_code = 1; break;
                            case "PRI_ms": ms_code = 2; break;
                            case "QRSD_ms": ms_code = 3; break;
                            case "QT_ms": ms_code = 4; break;
                        }

                        if (check_if_value_normal_partOne(wave_code, ms_code, pass_value) == true)
                        {
                            judge_is_normal = true;
                        }

                        // As in the lead branch, a row that was not entered is never flagged,
                        // whatever the check above returned.
                        if (DBfunc.DBNull_str(paded_testing_data[i]["if_entered_valid"], "") == "0")
                        {
                            judge_is_normal = true;
                        }

                    }
                }
                // A flagged row is yellow when removed and pink otherwise. Rows that are not
                // flagged get an empty cell.
                if (judge_is_normal == false)
                {

                    if (if_removed == "1")
                    {
                        strHtmlL.Append("<td align='left' style='background-color:yellow;'>");
                    }
                    else
                    {
                        strHtmlL.Append("<td align='left' style='background-color:pink;'>");
                    }
                    strHtmlL.Append("possible abnormal");
                    strHtmlL.Append("</td>");
                }
                else
                {
                    strHtmlL.Append("<td align='left'>");
                    strHtmlL.Append("&nbsp;");
                    strHtmlL.Append("</td>");
                }

                strHtmlL.Append("</tr>");
            }
            strHtmlL.Append("</tfoot>");
            strHtmlL.Append("</table>");

            // For on-screen display, the floating div links back to the summary with the same
            // fixed testing_master_aid.
            if (export_to_file == false)
            {
                string pass_master_aid = "2";
                string passDataURL = general.http_start_location() + "?testing_master_aid=" + pass_master_aid;

                strHtmlL.Append("<div id='staticcontent' style='position:absolute; border:1px solid #B0C4DE; background-color: #F5FFFA; width: 135px;'>");
                strHtmlL.Append("<a href='" + passDataURL + "'>Back To Previous Page<a/>");
                strHtmlL.Append("</div>");
            }

            return strHtmlL.ToString();
        }

        /// <summary>
        /// Compares a part-one value with its wave's standard using a per-interval tolerance: PD
        /// 10, PRI 10, QRSD 6, QT 12. Worked example: a PD standard of 120 with 128 gives 8, which
        /// is within tolerance. A value of 131 gives 11, which is outside.
        /// </summary>
        private static bool check_if_value_normal_partOne(string wave_code, int pass_ms_type, decimal pass_value)
        {

            standard_dv_partOne.RowFilter = " wave_code='" + wave_code + "' ";
            decimal allow_difference = 0;
            decimal m1 = 0;
            // Exactly one standard row is needed. With zero or duplicate rows for the wave, the
            // method returns false and allow_difference_show keeps its previous value.
            if (standard_dv_partOne.Count == 1)
            {

                switch (pass_ms_type)
                {
                    case 1: allow_difference = 10; m1 = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["PD_ms_standard"], "0")); break;
                    case 2: allow_difference = 10; m1 = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["PRI_ms_standard"], "0")); break;
                    case 3: allow_difference = 6; m1 = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["QRSD_ms_standard"], "0")); break;
                    case 4: allow_difference = 12; m1 = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["QT_ms_standard"], "0")); break;
                }
                // The tolerance is stored before the comparison so the calling cell can print it.
                // An ms type outside 1 to 4 stores 0 and compares against 0.
                allow_difference_show = allow_difference;
                if ((Math.Abs(pass_value - m1)) <= allow_difference)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }


        /// <summary>
        /// Compares a lead value with the standard for its wave and duration, with the same
        /// tolerance of 6 for every lead. Worked example: a standard of 1.2 with 5.0 differs by
        /// 3.8, which is within. It returns false unless exactly one standard row matches.
        /// </summary>
        private static bool check_if_value_normal_partTwo(string wave_code, string duration_code, int pass_Lead, decimal pass_value)
        {
            standard_dv_partTwo.RowFilter = " wave_code='" + wave_code + "' and duration_code='" + duration_code + "' ";
            decimal allow_difference = 0;
            decimal m1 = 0;
            if (standard_dv_partTwo.Count == 1)
            {
                allow_difference = 6;
                if (pass_Lead < 10)
                {
                    m1 = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead0" + pass_Lead.ToString() + "v_standard"], "0"));
                }
                else
                {
                    m1 = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead" + pass_Lead.ToString() + "v_standard"], "0"));
                }

                // The difference is made positive by hand, so 1.2 - 8.0 = -6.8 becomes 6.8, which
                // is above 6 and returns false.
                decimal step3_value = (pass_value - m1);
                if (step3_value < 0)
                {
                    step3_value = step3_value * (-1);
                }

                if (step3_value <= allow_difference)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        #endregion
    }
}
