/*
 * Scores per-lead readings from aid01_test against stored standards and renders the results as
 * HTML. Work runs in three steps whose order matters: step 01 writes one
 * aid01_test_result_master_line row per wave, amplitude and lead (raw, averaged or per-record
 * values); step 02 recomputes each row's absolute difference and S/F result, then marks the
 * leading rows of a failures-first sort; step 03 counts those rows per amplitude code into
 * aid01_test_result_master. Each step gathers SQL strings from the update helpers, runs them as
 * one DB_doCommandS batch and returns "" or an error text. The shared settings
 * aid01_test_Analog_Report_Type and NeedTestCAL50000 choose which rows every step and report
 * reads.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.ServiceModel;
using System.Runtime.Serialization.Json;


using System.Net.Sockets;


using System.Management;

using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;



using evteRio;


using Newtonsoft.Json;





namespace MECG
{
    /// <summary>
    /// Holds only static methods and no fields, so all state passes through the database tables and
    /// the shared CTS_CSE_HoldingCurrentSelectedValue settings.
    /// </summary>
    class aid01_test_report
    {
        /// <summary>
        /// Step 01: expands each selected aid01_test row into twelve per-lead statements, one per
        /// lead column, and runs them as a single batch. resultType "Digital" takes the lead
        /// columns of the record_line=0 rows as they are. "Analog" depends on the report type:
        /// "average" takes record_line=0 rows only to list the wave/amplitude pairs and averages
        /// their values over the record_line&gt;0 rows, while "individual" and "individual2" copy
        /// every record_line&gt;0 row with its own record_line. Any other resultType adds no
        /// statements.
        /// </summary>
        public static string master_line_process_step01(string resultType)
        {
            // Statements are only collected here; nothing is written until the whole batch runs at
            // the end, so one failed statement is reported for the whole step.
            ArrayList aloSQL = new ArrayList();
            aloSQL.Clear();

            string SQL = "";
            DataView dv = new DataView();



            switch (resultType)
            {
                case "Digital":
                    SQL = " select * from aid01_test where record_line=0 ";
                    // The CAL50000 wave is filtered out in SQL unless the shared flag asks for it,
                    // so no master-line rows are produced for it.
                    if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        SQL = " select * from aid01_test where record_line=0  and wave_code <> 'CAL50000' ";

                    dv = DBfunc.db_getDV(SQL);
                    for (int i = 0; i < dv.Count; i++)
                    {
                        // x runs from 1 to 12 and maps to the columns lead01v to lead12v: x below
                        // 10 gets a leading zero, so x=3 reads "lead03v" and x=11 reads "lead11v".
                        for (int x = 1; x < 13; x++)
                        {
                            string aid = general.eJetMicro_SystemVariable_null_string();
                            string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                            string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");

                            string lead_code = x.ToString();

                            string lead_value = "";
                            if (x < 10)
                                lead_value = DBfunc.DBNull_str(dv[i]["lead0" + x.ToString() + "v"], "");
                            else
                                lead_value = DBfunc.DBNull_str(dv[i]["lead" + x.ToString() + "v"], "");


                            string if_removed = "";

                            // A missing or non-numeric reading (DBNull comes back as "") is stored
                            // as "0" with if_removed "N"; a numeric reading leaves if_removed as
                            // "".
                            if (general.IsNumeric(lead_value) == false)
                            {
                                lead_value = "0";
                                if_removed = "N";
                            }

                            string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                            string standard_range = general.eJetMicro_SystemVariable_null_string();
                            string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                            string result_difference = general.eJetMicro_SystemVariable_null_string();
                            string test_result = general.eJetMicro_SystemVariable_null_string();
                            // Digital rows come from record_line=0 only, so the master-line row is
                            // keyed to record 0.
                            string record_line = "0";


                            // The statement text is built by the update helper and only queued
                            // here; argument order matters because step 02 calls the same helper
                            // with a different mix of values in each slot.
                            string SL = db_aid01_test_result_master_line.update(aid, wave_code, amplitude_code, lead_code, record_line, lead_value, compare_standard_value, standard_range, testing_input_value, result_difference, if_removed, test_result);
                            aloSQL.Add(SL);

                        }
                    }

                    break;
                case "Analog":

                    // In "average" mode the record_line=0 rows serve only as the list of
                    // wave/amplitude pairs to average; the values themselves come from dv2 below.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                    {
                        SQL = " select * from aid01_test where record_line=0 ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                            SQL = " select * from aid01_test where record_line=0  and wave_code <> 'CAL50000' ";

                    }
                    // Both individual modes read every numbered record, so one source row becomes
                    // twelve master-line rows per record rather than per pair.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {
                        SQL = " select * from aid01_test where record_line>0 ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                            SQL = " select * from aid01_test where record_line>0  and wave_code <> 'CAL50000' ";

                    }
                    dv = DBfunc.db_getDV(SQL);

                    // dv2 holds every numbered record and is read only by analog_average, which
                    // narrows it with a RowFilter per call.
                    String SQL2 = " select * from aid01_test where record_line>0 ";
                    if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        SQL2 = " select * from aid01_test where record_line>0  and wave_code <> 'CAL50000' ";

                    DataView dv2 = DBfunc.db_getDV(SQL2);

                    for (int i = 0; i < dv.Count; i++)
                    {
                        for (int x = 1; x < 13; x++)
                        {
                            string aid = general.eJetMicro_SystemVariable_null_string();
                            string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                            string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");

                            string lead_code = x.ToString();

                            string lead_value = "";

                            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                            {
                                // analog_average returns "" when the pair has no numbered records
                                // or any of them holds a non-numeric value in this lead; the
                                // IsNumeric check below then turns that into "0" with if_removed
                                // "N".
                                lead_value = analog_average(dv2, wave_code, amplitude_code, x);
                            }

                            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                            {
                                if (x < 10)
                                    lead_value = DBfunc.DBNull_str(dv[i]["lead0" + x.ToString() + "v"], "");
                                else
                                    lead_value = DBfunc.DBNull_str(dv[i]["lead" + x.ToString() + "v"], "");
                            }

                            string if_removed = "";

                            // Same handling as the digital branch: a failed average or a blank
                            // individual reading becomes "0" and if_removed "N".
                            if (general.IsNumeric(lead_value) == false)
                            {
                                lead_value = "0";
                                if_removed = "N";
                            }

                            string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                            string standard_range = general.eJetMicro_SystemVariable_null_string();
                            string testing_input_value = general.eJetMicro_SystemVariable_null_string();
                            string result_difference = general.eJetMicro_SystemVariable_null_string();
                            string test_result = general.eJetMicro_SystemVariable_null_string();



                            string record_line = "0";
                            // Individual modes keep the source record number, so record 3 of a
                            // pair is stored as its own master-line row; average mode writes
                            // record 0.
                            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                record_line = DBfunc.DBNull_str(dv[i]["record_line"], "");

                            string SL = db_aid01_test_result_master_line.update(aid, wave_code, amplitude_code, lead_code, record_line, lead_value, compare_standard_value, standard_range, testing_input_value, result_difference, if_removed, test_result);
                            aloSQL.Add(SL);

                        }
                    }
                    break;
            }







            // The ArrayList holds only strings, so the typed copy succeeds; an empty list still
            // reaches DB_doCommandS as an empty array.
            string[] sa = (string[])aloSQL.ToArray(typeof(string));
            string doCommand = DBfunc.DB_doCommandS(sa);

            // A non-empty reply from DB_doCommandS is treated as an error and returned with a "
            // part1 error=" prefix for the caller to show.
            if (doCommand != "")
            {
                return " part1 error=" + doCommand;
            }

            return "";

        }


        /// <summary>
        /// Step 02, run after step 01: re-scores each master-line row against its standard, then
        /// marks the leading rows of each amplitude group after a sort that puts failures and the
        /// largest differences first. "individual" mode goes to its own routine; "average" or an
        /// empty report type works on record 0, and "individual2" works on records 1 to 5
        /// separately. Returns "" on success or " part2 error=" plus the database message.
        /// </summary>
        public static string master_line_process_step02()
        {

            // Individual mode counts and marks per wave and lead instead of per amplitude, so it
            // has its own routine.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                return master_line_process_step02_individual();//individual method

            ArrayList aloSQL = new ArrayList();
            aloSQL.Clear();


            int int_total_record = 0;
            string SQL = "";




            aloSQL.Clear();


            // An empty report type is handled like "average", so record_line=0 rows are scored.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "")
            {
                SQL = " select * from aid01_test_result_master_line where record_line=0 ";
                if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                    SQL = " select * from aid01_test_result_master_line  where record_line=0  and wave_code <> 'CAL50000' ";
            }

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                SQL = " select * from aid01_test_result_master_line where record_line>0 ";
                if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                    SQL = " select * from aid01_test_result_master_line  where record_line>0  and wave_code <> 'CAL50000' ";
            }

            // Phase 1: each row is re-scored from its own testing_input_value,
            // compare_standard_value and standard_range columns.
            DataView dv = DBfunc.db_getDV(SQL);
            for (int i = 0; i < dv.Count; i++)
            {
                //aid	record_line	wave_code	amplitude_code	lead_code	compare_standard_value	standard_range	testing_input_value	result_difference	test_result	if_removed
                string aid = general.eJetMicro_SystemVariable_null_string();
                string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                string lead_code = DBfunc.DBNull_str(dv[i]["lead_code"], "");

                string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                string standard_range = general.eJetMicro_SystemVariable_null_string();
                string testing_input_value = general.eJetMicro_SystemVariable_null_string();

                string record_line = "0";
                string if_removed = general.eJetMicro_SystemVariable_null_string();

                string tmp_testing_input_value = DBfunc.DBNull_str(dv[i]["testing_input_value"], "");
                string tmp_compare_standard_value = DBfunc.DBNull_str(dv[i]["compare_standard_value"], "");

                decimal tmp_difference = 0;
                string test_result = DBfunc.DBNull_str(dv[i]["test_result"], "");

                // Rows already marked "N" keep that result and a difference of 0; for other rows
                // Convert.ToDecimal throws FormatException if either value is not numeric.
                if (test_result != "N")
                    tmp_difference = System.Convert.ToDecimal(tmp_testing_input_value) - System.Convert.ToDecimal(tmp_compare_standard_value);

                // Only the size of the deviation is compared, so readings below and above the
                // standard are treated alike.
                decimal tmp_using_lead_standard_difference = Math.Abs(tmp_difference);

                string value_diff = tmp_using_lead_standard_difference.ToString();

                string tmp_standard_range = DBfunc.DBNull_str(dv[i]["standard_range"], "");

                if (test_result != "N")
                {
                    // Example: input 1.05 against standard 1.00 gives 0.05, within a range of
                    // 0.10, so "S"; input 0.85 gives 0.15 > 0.10, so "F". A difference equal to
                    // the range still passes because the test is strictly greater.
                    if (tmp_using_lead_standard_difference > System.Convert.ToDecimal(tmp_standard_range)) test_result = "F"; else test_result = "S";
                }

                // SL fills the fifth argument, the slot step 01 uses for record_line, so
                // individual2 rows keep their record number and other modes use 0.
                string SL = "0";

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    SL = DBfunc.DBNull_str(dv[i]["record_line"], "");

                // The local record_line ("0") goes into the tenth slot, the same slot the phase 2
                // loop sets to "1" for marked rows, so each row rewritten here gets "0" there
                // before marking.
                string SLx = db_aid01_test_result_master_line.update(aid, wave_code, amplitude_code, lead_code, SL, compare_standard_value, standard_range, testing_input_value, value_diff, record_line, test_result, if_removed);
                aloSQL.Add(SLx);


            }

            // Nothing selected means nothing to score or mark, so phase 2 is skipped and success
            // is returned.
            if (aloSQL.Count <= 0) return "";
            string[] sa = (string[])aloSQL.ToArray(typeof(string));
            string doCommand = DBfunc.DB_doCommandS(sa);

            if (doCommand != "")
            {
                return " part2 error=" + doCommand;
            }

            aloSQL.Clear();


            {
                // Phase 2: amplitude codes are taken in their sequence order, and each code is
                // marked separately within each record number.
                SQL = " select * from amplitude_code order by sequence ";
                dv = DBfunc.db_getDV(SQL);
                for (int i = 0; i < dv.Count; i++)
                {

                    int start_record_line = 0;
                    int end_record_line = 0;

                    // Average mode only loops once, with CAL_index 0; individual2 loops over
                    // records 1 to 5, matching the record numbers step 01 stored.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    {
                        start_record_line = 1;
                        end_record_line = 5;
                    }

                    for (int CAL_index = start_record_line; CAL_index <= end_record_line; CAL_index++)
                    {



                        string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                        // sql_text doubles quotes and backslashes in the amplitude code before it
                        // is placed inside the quoted literal.
                        string SQL33 = " select * from aid01_test_result_master_line where amplitude_code='" + sql_text(amplitude_code) + "'  and record_line=" + CAL_index.ToString() + " ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                            SQL33 = " select * from aid01_test_result_master_line where amplitude_code='" + sql_text(amplitude_code) + "'  and wave_code <> 'CAL50000'  and record_line=" + CAL_index.ToString() + " ";

                        DataView dv2 = DBfunc.db_getDV(SQL33);

                        if (dv2.Count > 0)
                        {
                            // Sorting test_result ascending puts "F" before "N" before "S", and
                            // within each result the largest result_difference comes first, so the
                            // marking loop below reaches failures with the biggest deviations
                            // first.
                            dv2.Sort = " test_result asc, result_difference desc ";
                        }

                        int exclude_max_count = 0;



                        // The helper counts S or F rows with if_removed=0 and leaves that filter
                        // on dv2, which is why the filter is cleared again below.
                        int_total_record = get_total_tested_valid_records(dv2);//if_removed=0

                        // The number of rows to mark depends only on the exact count: with
                        // CAL50000 left out, 191 marks one and 192 marks two; with it included,
                        // 203 marks one and 204 marks two; any other count marks none.
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        {
                            if (int_total_record == 191) exclude_max_count = 1;
                            if (int_total_record == 192) exclude_max_count = 2;

                        }
                        else
                        {
                            if (int_total_record == 203) exclude_max_count = 1;
                            if (int_total_record == 204) exclude_max_count = 2;

                        }



                        // Clearing the filter set by the counting helper brings every row of the
                        // group back, so marking runs over failures, passes and "N" rows alike.
                        dv2.RowFilter = "";

                        if (dv2.Count > 0)
                        {
                            dv2.Sort = " test_result asc, result_difference desc ";
                        }


                        for (int x = 0; x < dv2.Count; x++)
                        {

                            //aid	record_line	wave_code	amplitude_code	lead_code	compare_standard_value	standard_range	testing_input_value	result_difference	test_result
                            string aid = general.eJetMicro_SystemVariable_null_string();
                            string wave_code = DBfunc.DBNull_str(dv2[x]["wave_code"], "");




                            string lead_code = DBfunc.DBNull_str(dv2[x]["lead_code"], "");

                            string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                            string standard_range = general.eJetMicro_SystemVariable_null_string();
                            string testing_input_value = general.eJetMicro_SystemVariable_null_string();

                            string result_difference = general.eJetMicro_SystemVariable_null_string();
                            string test_result = general.eJetMicro_SystemVariable_null_string();



                            string record_line = "0";
                            // Rows at positions below exclude_max_count in the sorted view get
                            // "1"; with exclude_max_count 2, positions 0 and 1 are marked and the
                            // rest get "0".
                            if (exclude_max_count > x)
                            {
                                record_line = "1";
                            }


                            string if_removed = general.eJetMicro_SystemVariable_null_string();

                            string SLSL = "0";

                            // individual2 rows must be addressed by their own record number so the
                            // update hits the right record.
                            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                                SLSL = DBfunc.DBNull_str(dv2[x]["record_line"], "");


                            // The tenth slot carries the mark computed above; the mix of slots
                            // matches the phase 1 call.
                            string SL = db_aid01_test_result_master_line.update(aid, wave_code, amplitude_code, lead_code, SLSL, compare_standard_value, standard_range, testing_input_value, result_difference, record_line, test_result, if_removed);
                            aloSQL.Add(SL);

                        }

                    }


                }



                // The marking batch runs even when no statements were queued, and a database error
                // gets the same " part2 error=" prefix as phase 1.
                sa = (string[])aloSQL.ToArray(typeof(string));
                doCommand = DBfunc.DB_doCommandS(sa);

                if (doCommand != "")
                {
                    return " part2 error=" + doCommand;
                }

            }




            return "";

        }

        /// <summary>
        /// Step 02 for "individual" mode: re-scores every numbered record like the shared path,
        /// then marks rows per amplitude, wave and lead across all numbered records instead of per
        /// amplitude alone. Returns "Step 2 individual error!!" as soon as an amplitude code has no
        /// numbered rows, before that batch runs.
        /// </summary>
        private static string master_line_process_step02_individual()//for aid01_test_Analog_Report_Type:individual
        {


            ArrayList aloSQL = new ArrayList();
            aloSQL.Clear();


            int int_total_record = 0;
            string SQL = "";




            aloSQL.Clear();


            // The guard repeats the caller's check; for any other report type SQL stays as
            // initialized.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
            {
                SQL = " select * from aid01_test_result_master_line where record_line>0 ";
                if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                    SQL = " select * from aid01_test_result_master_line  where record_line>0  and wave_code <> 'CAL50000' ";
            }

            DataView dv = DBfunc.db_getDV(SQL);
            for (int i = 0; i < dv.Count; i++)
            {
                //aid	record_line	wave_code	amplitude_code	lead_code	compare_standard_value	standard_range	testing_input_value	result_difference	test_result	if_removed
                string aid = general.eJetMicro_SystemVariable_null_string();
                string wave_code = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                string lead_code = DBfunc.DBNull_str(dv[i]["lead_code"], "");

                string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                string standard_range = general.eJetMicro_SystemVariable_null_string();
                string testing_input_value = general.eJetMicro_SystemVariable_null_string();

                string record_line = "0";
                string if_removed = general.eJetMicro_SystemVariable_null_string();

                string tmp_testing_input_value = DBfunc.DBNull_str(dv[i]["testing_input_value"], "");
                string tmp_compare_standard_value = DBfunc.DBNull_str(dv[i]["compare_standard_value"], "");

                decimal tmp_difference = 0;
                string test_result = DBfunc.DBNull_str(dv[i]["test_result"], "");

                // Same scoring as the shared path: "N" rows keep a difference of 0, others must
                // hold numeric values or Convert.ToDecimal throws.
                if (test_result != "N")
                    tmp_difference = System.Convert.ToDecimal(tmp_testing_input_value) - System.Convert.ToDecimal(tmp_compare_standard_value);

                decimal tmp_using_lead_standard_difference = tmp_difference;

                // Flipping the sign here has the same effect as Math.Abs in the shared path.
                if (tmp_using_lead_standard_difference < 0) tmp_using_lead_standard_difference *= -1;

                string value_diff = tmp_using_lead_standard_difference.ToString();

                string tmp_standard_range = DBfunc.DBNull_str(dv[i]["standard_range"], "");

                if (test_result != "N")
                {
                    // A difference exactly equal to the range passes; only a larger one fails.
                    if (tmp_using_lead_standard_difference > System.Convert.ToDecimal(tmp_standard_range)) test_result = "F"; else test_result = "S";
                }

                string SL = "0";

                // The record number goes into the fifth slot so each record's row is rewritten,
                // not record 0.
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    SL = DBfunc.DBNull_str(dv[i]["record_line"], "");

                string SLx = db_aid01_test_result_master_line.update(aid, wave_code, amplitude_code, lead_code, SL, compare_standard_value, standard_range, testing_input_value, value_diff, record_line, test_result, if_removed);
                aloSQL.Add(SLx);


            }

            // With no numbered rows there is nothing to mark, so the method ends without error.
            if (aloSQL.Count <= 0) return "";
            string[] sa = (string[])aloSQL.ToArray(typeof(string));
            string doCommand = DBfunc.DB_doCommandS(sa);

            if (doCommand != "")
            {
                return " part2 error=" + doCommand;
            }

            aloSQL.Clear();


            {
                SQL = " select * from amplitude_code order by sequence ";
                dv = DBfunc.db_getDV(SQL);

                // The wave list, not the master-line query, applies the CAL50000 setting here, so
                // CAL50000 rows are skipped during marking unless the flag is set.
                String SQL22 = " select * from wave_code order by sequence ";
                if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                    SQL22 = " select * from wave_code where wave_code <> 'CAL50000' order by sequence ";

                DataView dv_wave_code = DBfunc.db_getDV(SQL22);

                for (int i = 0; i < dv.Count; i++)
                {


                    string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                    // All numbered records of one amplitude code are loaded once and then narrowed
                    // per wave and lead with RowFilter, avoiding one query per pair.
                    string SQL33 = " select * from aid01_test_result_master_line where amplitude_code='" + sql_text(amplitude_code) + "'  and record_line>0 ";

                    DataView dv2 = DBfunc.db_getDV(SQL33);


                    // An amplitude code with no numbered rows stops the step and discards every
                    // marking statement queued so far, since the batch below is never run.
                    if (dv2.Count <= 0)
                    {
                        return "Step 2 individual error!!";
                    }

                    for (int x = 0; x < dv_wave_code.Count; x++)
                    {

                        // y from 1 to 12 is used directly as the lead_code value in the filter,
                        // matching the lead codes step 01 wrote.
                        for (int y = 1; y < 13; y++)
                        {
                            string wave_code = DBfunc.DBNull_str(dv_wave_code[x]["wave_code"], "");

                            string lead_value = y.ToString();//lead_code

                            // wave_code is placed in the filter literal without escaping, unlike
                            // the sql_text calls used for SQL queries.
                            dv2.RowFilter = " wave_code='" + wave_code + "'  and lead_code=" + lead_value;

                            if (dv2.Count > 0)
                            {
                                dv2.Sort = " test_result asc, result_difference desc ";
                            }

                            int exclude_max_count = 0;



                            int_total_record = 0;

                            // Counts rows that have a result of S or F and are not flagged with
                            // if_removed "1"; "N" rows are ignored.
                            for (int dv2_index = 0; dv2_index < dv2.Count; dv2_index++)
                            {
                                if (DBfunc.DBNull_str(dv2[dv2_index]["test_result"], "") == "S" || DBfunc.DBNull_str(dv2[dv2_index]["test_result"], "") == "F")
                                {

                                    if (DBfunc.DBNull_str(dv2[dv2_index]["if_removed"], "") == "1")
                                    {

                                    }
                                    else
                                    {
                                        int_total_record++;
                                    }
                                }
                            }

                            // Example: a wave/lead pair with five scored, unmarked records marks
                            // two, four marks one, and any other count marks none.
                            if (int_total_record == 5) exclude_max_count = 2;
                            if (int_total_record == 4) exclude_max_count = 1;

                            for (int z = 0; z < dv2.Count; z++)
                            {

                                //aid	record_line	wave_code	amplitude_code	lead_code	compare_standard_value	standard_range	testing_input_value	result_difference	test_result
                                string aid = general.eJetMicro_SystemVariable_null_string();

                                string compare_standard_value = general.eJetMicro_SystemVariable_null_string();
                                string standard_range = general.eJetMicro_SystemVariable_null_string();
                                string testing_input_value = general.eJetMicro_SystemVariable_null_string();

                                string result_difference = general.eJetMicro_SystemVariable_null_string();
                                string test_result = general.eJetMicro_SystemVariable_null_string();


                                string record_line = "0";
                                // With the sort above, the marked rows are failures first and then
                                // the largest differences.
                                if (exclude_max_count > z)
                                {
                                    record_line = "1";
                                }


                                string if_removed = general.eJetMicro_SystemVariable_null_string();

                                string SLSL = "0";

                                // Each row is written back under its own record number, taken from
                                // the sorted filtered view at position z.
                                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                                    SLSL = DBfunc.DBNull_str(dv2[z]["record_line"], "");


                                // lead_value holds the lead code y as text, not a reading, and is
                                // passed in the lead_code slot.
                                string SL = db_aid01_test_result_master_line.update(aid, wave_code, amplitude_code, lead_value, SLSL, compare_standard_value, standard_range, testing_input_value, result_difference, record_line, test_result, if_removed);
                                aloSQL.Add(SL);

                            }
                        }
                    }


                }



                // One batch covers every amplitude, wave and lead group; a database error returns
                // " part2 error=" with the message.
                sa = (string[])aloSQL.ToArray(typeof(string));
                doCommand = DBfunc.DB_doCommandS(sa);

                if (doCommand != "")
                {
                    return " part2 error=" + doCommand;
                }

            }



            return "";

        }







        /// <summary>
        /// Step 03, run after step 02: for each master row of a record number, counts the matching
        /// master-line rows by result and mark and writes the counts, pass rate and overall result
        /// back. Record number 0 is used except in "individual2", which handles records 1 to 5
        /// separately. Returns "" or the raw DB_doCommandS message without a prefix.
        /// </summary>
        public static string master_line_process_step03()
        {
            ArrayList aloSQL = new ArrayList();
            aloSQL.Clear();


            int start_CAL_index = 0;
            int end_CAL_index = 0;

            // Only individual2 keeps separate summaries per record; other modes, including
            // "individual", summarize under record 0.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                start_CAL_index = 1;
                end_CAL_index = 5;
            }



            for (int CAL_index = start_CAL_index; CAL_index <= end_CAL_index; CAL_index++)
            {


                //master line result

                string SQL = " select * from aid01_test_result_master where record_line=" + CAL_index.ToString() + " order by sequence ";


                DataView dv = DBfunc.db_getDV(SQL);

                for (int i = 0; i < dv.Count; i++)
                {

                    //aid   amplitude_code wave_code	amplitude_code	total_tested_records	total_tested_valid_records	pass_records	fail_records	
                    //excluded_records	remaining_untested_records	test_result	test_date
                    string aid = general.eJetMicro_SystemVariable_null_string();
                    string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                    string amplitude_code2 = amplitude_code;


                    // The amplitude code is escaped with sql_text before being quoted in the
                    // query.
                    string SQL2 = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_text(amplitude_code2) + "'  and record_line=" + CAL_index.ToString() + " ";
                    if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                        SQL2 = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_text(amplitude_code2) + "'  and wave_code <> 'CAL50000'  and record_line=" + CAL_index.ToString() + " ";

                    // Individual mode reads every numbered record of the amplitude code at once,
                    // because its master rows are kept under record 0 while its line rows are
                    // numbered.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    {

                        SQL2 = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_text(amplitude_code2) + "'  and record_line>0 ";
                        if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                            SQL2 = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_text(amplitude_code2) + "'  and wave_code <> 'CAL50000'  and record_line>0 ";


                    }


                    DataView dv2 = DBfunc.db_getDV(SQL2);

                    // Each helper clears the view's RowFilter before applying its own, so the
                    // calls below do not affect each other despite sharing dv2.
                    string total_tested_records = dv2.Count.ToString();
                    // Going by the helpers, total_tested_valid_records holds every S or F row
                    // regardless of if_removed, while total_valid_records holds only S or F rows
                    // with if_removed=0.
                    string total_tested_valid_records = get_total_tested_records(dv2).ToString();
                    string total_valid_records = get_total_tested_valid_records(dv2).ToString();
                    string pass_records = get_pass_records(dv2).ToString();

                    string fail_records = get_fail_records(dv2).ToString();
                    string excluded_records = get_excluded_records(dv2).ToString();
                    string remaining_untested_records = get_remaining_untested_records(dv2).ToString();

                    // Pass rate is an integer percentage of a fixed item count set by the report
                    // mode, not of the rows found.
                    string pass_rate = get_pass_rate(dv2).ToString();
                    string test_date = general.eJetMicro_SystemVariable_null_string();

                    // "F" as soon as any unmarked row failed, "S" once enough unmarked rows
                    // passed, otherwise "N".
                    string test_result = get_test_result(dv2).ToString();

                    string if_print_approval = general.eJetMicro_SystemVariable_null_string();

                    string record_line = "0";

                    // Only individual2 writes the summary back under its record number.
                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                        record_line = CAL_index.ToString();


                    string SL = db_aid01_test_result_master.update(aid, amplitude_code, record_line, test_result, test_date, total_tested_records, total_tested_valid_records, total_valid_records, pass_records, fail_records, excluded_records, pass_rate, remaining_untested_records, if_print_approval);
                    aloSQL.Add(SL);


                }


            }



            // All summaries are written in one batch; an empty batch is still sent when no master
            // rows exist.
            string[] sa = (string[])aloSQL.ToArray(typeof(string));
            string doCommand = DBfunc.DB_doCommandS(sa);

            if (doCommand != "")
            {
                return doCommand;
            }

            return "";
        }




        /// <summary>
        /// Averages one lead column over the rows of dv that match a wave and amplitude code.
        /// Leaves that filter on the caller's view. Returns "" when no rows match or any matching
        /// value is non-numeric, otherwise the mean formatted with two decimals, e.g. 1.0, 1.2 and
        /// 1.1 give 3.3 / 3 = "1.10".
        /// </summary>
        public static string analog_average(DataView dv, string wave_code, string amplitude_code, int lead_index)
        {
            // Both codes go into the filter literal without escaping; each call replaces the
            // filter left by the previous one.
            dv.RowFilter = " wave_code='" + wave_code + "' and amplitude_code='" + amplitude_code + "' ";
            string lead_value = "";

            decimal int_lead_value = 0;

            for (int i = 0; i < dv.Count; i++)
            {
                if (lead_index < 10)
                    lead_value = DBfunc.DBNull_str(dv[i]["lead0" + lead_index.ToString() + "v"], "");
                else
                    lead_value = DBfunc.DBNull_str(dv[i]["lead" + lead_index.ToString() + "v"], "");



                // One non-numeric value, including a missing one returned as "", discards the
                // whole average rather than being skipped.
                if (general.IsNumeric(lead_value) == true)
                {
                    int_lead_value += System.Convert.ToDecimal(lead_value);
                }
                else
                    return "";
            }

            // Checked after the loop so that an empty match returns "" instead of dividing by
            // zero.
            if (dv.Count <= 0) return "";

            // Decimal division keeps the fraction, and "F2" rounds to two places.
            return (int_lead_value / dv.Count).ToString("F2");


        }



        /// <summary>
        /// Prepares a value for a single-quoted SQL literal; null becomes "".
        /// </summary>
        private static string sql_text(string value)
        {
            if (value == null) return "";

            // Backslashes are doubled first, then single quotes, so a'b\c becomes a''b\\c.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }




        //***********************

        private static int get_total_tested_records(DataView dv)
        {
            // Counts rows with a result of S or F, including marked ones. Clearing the filter
            // first makes the count independent of whatever filter the caller left; the S/F filter
            // stays on the view afterwards.
            if (dv != null) dv.RowFilter = "";

            if (dv.Count <= 0) return 0;

            dv.RowFilter = " test_result='S' or test_result='F' ";
            return dv.Count;
        }
        /// <summary>
        /// Counts S or F rows whose if_removed is 0; an empty view returns 0 before any filter is
        /// set.
        /// </summary>
        private static int get_total_tested_valid_records(DataView dv)
        {
            if (dv != null) dv.RowFilter = "";

            if (dv.Count <= 0) return 0;


            dv.RowFilter = " (test_result='S' or test_result='F')  and if_removed=0 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts passed rows that are not marked; the filter remains on the view after the call.
        /// </summary>
        private static int get_pass_records(DataView dv)
        {
            if (dv != null) dv.RowFilter = "";

            if (dv.Count <= 0) return 0;


            dv.RowFilter = " test_result='S'  and if_removed=0 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts failed rows that are not marked; a failure with if_removed=1 is left out and so
        /// cannot force an "F" in get_test_result.
        /// </summary>
        private static int get_fail_records(DataView dv)
        {
            if (dv != null) dv.RowFilter = "";

            if (dv.Count <= 0) return 0;


            dv.RowFilter = " test_result='F'  and if_removed=0 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts marked rows of any result; the count is read with this filter still applied.
        /// </summary>
        private static int get_excluded_records(DataView dv)
        {
            if (dv != null) dv.RowFilter = "";

            if (dv.Count <= 0) return 0;


            dv.RowFilter = " if_removed=1 ";
            return dv.Count;
        }

        /// <summary>
        /// Counts rows still marked "N", whether marked or not.
        /// </summary>
        private static int get_remaining_untested_records(DataView dv)
        {
            if (dv != null) dv.RowFilter = "";

            if (dv.Count <= 0) return 0;


            dv.RowFilter = " (test_result='N') ";
            return dv.Count;
        }

        /// <summary>
        /// Percentage of unmarked passes against a fixed total chosen by mode: 202 by default, 612
        /// for individual, 190 or 576 when CAL50000 is left out. Integer arithmetic truncates
        /// before conversion to decimal: 150 passes of 190 gives 15000 / 190 = 78, not 78.9.
        /// </summary>
        private static decimal get_pass_rate(DataView dv)
        {
            if (dv != null) dv.RowFilter = "";

            int pass_record = get_pass_records(dv);
            int total_items = 202;

            // Set before the CAL50000 check, which overrides it in both branches.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual") total_items = 612;

            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
            {
                total_items = 190;

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual") total_items = 576;

            }


            return (pass_record * 100 / total_items);


        }


        /// <summary>
        /// Decides an amplitude code's overall result from unmarked rows: any failure gives "F",
        /// otherwise enough passes give "S", otherwise "N".
        /// </summary>
        private static string get_test_result(DataView dv)
        {

            if (dv != null) dv.RowFilter = "";

            // Failures are checked first, so one unmarked failure outweighs any number of passes.
            int fail_record = get_fail_records(dv);

            if (fail_record > 0)
                return "F";

            int pass_record = get_pass_records(dv);


            // Non-individual modes need 190 passes without CAL50000 or 202 with it; individual
            // needs 576 or 612. Example: 189 passes and no failures with CAL50000 left out returns
            // "N".
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type != "individual")
            {

                if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                {
                    if (pass_record >= 190) return "S";
                }
                else if (pass_record >= 202) return "S";//202 is CAL50000


            }
            else
            {

                if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                {
                    if (pass_record >= 576) return "S";
                }
                else if (pass_record >= 612) return "S";
            }



            return "N";


        }


        
        
        /// <summary>
        /// Builds the HTML summary from aid01_test_result_master: one table per record number (1 to
        /// 5 in individual2, otherwise just 0), one row per amplitude code in sequence order.
        /// Export mode drops the hidden floating div and the Detail column with its links.
        /// amplitude_code_display_This is not read.
        /// </summary>
        public static string getHtmlSummary(string amplitude_code_display_This,bool export_to_file,string PassDate)
        {
            StringBuilder sb=new StringBuilder();

            // The floating div starts hidden and is emitted only for on-screen display.
            if (export_to_file == false)
            {
                sb.Append("<div id='staticcontent' style='display:none; position:absolute; border:1px solid black; background-color: lightyellow; width: 135px;'>");
                sb.Append("This content stays afloat and always in view, even if you scroll the page.");
                sb.Append("</div>");
            }
                





            int start_CAL_index = 0;
            int end_CAL_index = 0;

            // Matches step 03, which writes summaries under records 1 to 5 only in individual2
            // mode.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                start_CAL_index = 1;
                end_CAL_index = 5;
            }

            


            for (int CAL_index = start_CAL_index; CAL_index <= end_CAL_index; CAL_index++)
            {



                //html report
                string SQL = " select * from aid01_test_result_master where record_line=" + CAL_index.ToString() + " ";

                SQL += " order by sequence ";

                // Rows are read as step 03 left them; nothing is recomputed here.
                DataView dv = DBfunc.db_getDV(SQL);



                sb.Append("<table width='100%' border='1' >");
                sb.Append("<caption class='summary'>");
                sb.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "] <br/>Testing Result Summary");


                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average")
                    sb.Append(" (Analog Average Method)");

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    sb.Append(" (Analog Individual Method I)");

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    sb.Append(" (Analog Individual Method II)");

                // Record 0 gets no record line in the caption; a blank PassDate drops the date
                // line.
                if (CAL_index > 0) sb.Append("<br/>Record:" + CAL_index.ToString());
                if (PassDate != "") sb.Append("<br/>Report Date:" + PassDate);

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

                if (export_to_file == false)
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
                    // Odd row indexes get the 'odd' class for striping; the header row also uses
                    // it.
                    if (i % 2 == 1)
                        sb.Append("<tr class='odd'>");
                    else
                        sb.Append("<tr>");

                    sb.Append("<th scope='row' class='column1' align='right' >");

                    sb.Append((i + 1).ToString());

                    sb.Append("</th>");

                    sb.Append("<td align='left'>");
                    // Underscores in the amplitude code are shown as spaces.
                    sb.Append(DBfunc.DBNull_str(dv[i]["amplitude_code"], "").Replace("_", " "));
                    sb.Append("</td>");

                    string test_result = DBfunc.DBNull_str(dv[i]["test_result"], "");

                    // Only "F", "S" and "N" open a styled cell before the shared closing tag.
                    switch (test_result)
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


                    if (export_to_file == false)
                    {
                        sb.Append("<td align='right'>");

                        // The link always carries testing_master_aid 1 plus the amplitude code and
                        // record number, which get_html_master_line_report receives as its
                        // arguments.
                        string testing_master_aid = "1";
                        string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                        string parameter = testing_master_aid + "&amplitude_code=" + amplitude_code+"&record_line="+CAL_index.ToString();
                        string h = general.http_start_location() + "?testing_master_aid=" + parameter;

                        sb.Append("<a href='" + h + "'>Detail<a/>");
                        sb.Append("</td>");
                    }

                    sb.Append("</tr>");

                }





                sb.Append("</tfoot>");
                sb.Append("</table>");

            }

            return sb.ToString();

        }


        /// <summary>
        /// Builds a grid for one wave code: a table per record number, twelve lead columns and one
        /// row per amplitude code (five rows per code in individual mode, one per record). Each
        /// cell shows the standard and range, the reading and the difference, coloured by result.
        /// Returns "error!" when the amplitude_code table is empty. export_to_file is not read.
        /// </summary>
        public static string get_html_master_line_report_Trsnfomation(string wave_code, string wave_code_display_This,
            bool export_to_file,string PassDate)
        {

            StringBuilder sb = new StringBuilder();

          

            // Despite the variable name, this list holds amplitude codes and supplies the grid's
            // rows.
            string SQL22 = " select * from amplitude_code order by sequence ";
            DataView dv_wave_code = DBfunc.db_getDV(SQL22);

            if (dv_wave_code.Count <= 0)
            {
                sb.Append("error!");
                return sb.ToString();
            }


            int start_CAL_index = 0;
            int end_CAL_index = 0;

            // Matches step 02 and step 03: records 1 to 5 only in individual2.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
            {
                start_CAL_index = 1;
                end_CAL_index = 5;
            }




            for (int CAL_index = start_CAL_index; CAL_index <= end_CAL_index; CAL_index++)
            {

                // Each table starts with a page-break div so printed records begin on a new page.
                sb.Append("<div class='pagebreak'>&nbsp;</div><table width='100%' border='1'>");

                sb.Append("<caption>");
                sb.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global
                    + "]  <br/>Testing Result Detail:" + wave_code);
                if (CAL_index>0) sb.Append("<br/>Record:" + CAL_index.ToString());
                if (PassDate != "") sb.Append("<br/>Report Date:" + PassDate);

                sb.Append("</caption>");


                sb.Append("<thead>");

                sb.Append("<tr class='odd'>");
                sb.Append("<td class='column1'>");
                sb.Append("<br/>\n");
                sb.Append("</td>");
                // The twelve headers must stay in lead_code order 1 to 12, because cells are
                // emitted in the query's lead_code order without checking the code.
                sb.Append("<th class='column1' scope='col'>" + "I" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "II" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "III" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "aVR" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "aVL" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "aVF" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "V1" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "V2" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "V3" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "V4" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "V5" + "</th>");
                sb.Append("<th class='column1' scope='col'>" + "V6" + "</th>");

                sb.Append("</tr>");
                sb.Append("</thead>");
                sb.Append("<tfoot>");


                // Record 0 by default; individual reads every numbered record and individual2 only
                // the current one. No CAL50000 filter is added here.
                string SQL = " select * from aid01_test_result_master_line  where wave_code='" + sql_text(wave_code) + "'  and record_line=0 ";

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                    SQL = " select * from aid01_test_result_master_line  where wave_code='" + sql_text(wave_code) + "'  and record_line>0 ";

                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    SQL = " select * from aid01_test_result_master_line  where wave_code='" + sql_text(wave_code) + "'  and record_line=" + CAL_index + " ";

                // A non-empty wave_code_display_This adds a second wave_code condition, so rows
                // only appear when both codes match.
                if (wave_code_display_This != "")
                    SQL += " and wave_code='" + sql_text(wave_code_display_This) + "' ";

                // The order by is appended last, after every condition, so the query stays valid.
                SQL += " order by lead_code ";



                DataView dv = DBfunc.db_getDV(SQL);



                for (int i = 0; i < dv_wave_code.Count; i++)
                {
                    if (i % 2 == 1)
                        sb.Append("<tr class='odd'>");
                    else
                        sb.Append("<tr>");

                    // Individual mode shows five rows per amplitude code, one per record p; the
                    // other modes show a single row.
                    int pinter_max = 5;

                    if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "average" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == ""|| CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type=="individual2")
                        pinter_max = 1;

                    for (int p = 1; p <= pinter_max; p++)
                    {

                        sb.Append("<td align='left'>");

                        // The row title is the first word of amplitude_name when it contains a
                        // space, otherwise the whole name.
                        string[] tmp_title = DBfunc.DBNull_str(dv_wave_code[i]["amplitude_name"], "").Split(' ');
                        string title = DBfunc.DBNull_str(dv_wave_code[i]["amplitude_name"], "");
                        if (tmp_title.Length > 1)
                            title = tmp_title[0];

                        sb.Append(title);

                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                            sb.Append(" [Record " + p.ToString() + "]");


                        // Individual rows narrow to their record p; other modes already queried
                        // one record, so the amplitude code alone is enough.
                        if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                        {
                            dv.RowFilter = " amplitude_code='" + DBfunc.DBNull_str(dv_wave_code[i]["amplitude_code"], "") + "'  and record_line=" + p.ToString() + " ";
                        }
                        else
                            dv.RowFilter = " amplitude_code='" + DBfunc.DBNull_str(dv_wave_code[i]["amplitude_code"], "") + "' ";



                        sb.Append("</td>");

                        // One cell per matching row; a lead with no row leaves the rest of the
                        // line shorter.
                        for (int x = 0; x < dv.Count; x++)
                        {
                            string test_result = DBfunc.DBNull_str(dv[x]["test_result"], "");
                            string if_removed = DBfunc.DBNull_str(dv[x]["if_removed"], "");

                            switch (test_result)
                            {
                                case "F":
                                    string bg_color="pink";

                                    // Marked rows are shown yellow in place of the result colour,
                                    // in each of the three result cases.
                                    if (if_removed == "1") bg_color = "yellow";

                                    sb.Append("<td align='left' style='background-color:" + bg_color + ";'>");

                                    sb.Append("<table style='border:0px;'>");

                                    sb.Append("<tr><td style='border:0px;background-color:" + bg_color + ";vertical-align: text-top;font-size:9px;'>");
                                    // The small top-left text shows the standard and ± range, the
                                    // bold right cell the reading, and the lower-left cell the
                                    // difference.
                                    sb.Append("[" + DBfunc.DBNull_str(dv[x]["compare_standard_value"], "") + "<br/>\n±" + DBfunc.DBNull_str(dv[x]["standard_range"], "") + "]");
                                    sb.Append("</td><td rowspan='1' style='width:50%;border:0px;background-color:" + bg_color + ";font-size:9px;font-weight: bold;vertical-align:text-bottom;'>");
                                    sb.Append(DBfunc.DBNull_str(dv[x]["testing_input_value"], ""));
                                    sb.Append("</td></tr>");

                                    sb.Append("<tr><td style='border:0px;background-color:" + bg_color + ";vertical-align:text-bottom;font-size:9px;'>");
                                    sb.Append(DBfunc.DBNull_str(dv[x]["result_difference"], ""));
                                    sb.Append("</td><td style='width:50%;border:0px;background-color:" + bg_color + ";font-size:9px;font-weight: bold;'>&nbsp;</td></tr>");

                                    sb.Append("</table>");

                                    sb.Append("</td>");
                                    break;

                                case "S":

                                    string bg_color2 = "lightgreen";

                                    if (if_removed == "1")
                                    {
                                        bg_color2 = "yellow";
                                    }


                                    sb.Append("<td align='left' style='background-color:" + bg_color2 + ";'>");
                                    sb.Append("<table style='border:0px;'>");

                                    sb.Append("<tr><td style='border:0px;background-color:" + bg_color2 + ";vertical-align: text-top;font-size:9px;'>");
                                    sb.Append("[" + DBfunc.DBNull_str(dv[x]["compare_standard_value"], "") + "<br/>\n±" + DBfunc.DBNull_str(dv[x]["standard_range"], "") + "]");
                                    sb.Append("</td><td rowspan='1' style='width:50%;border:0px;background-color:" + bg_color2 + ";font-size:9px;font-weight: bold;vertical-align:text-bottom;'>");
                                    sb.Append(DBfunc.DBNull_str(dv[x]["testing_input_value"], ""));
                                    sb.Append("</td></tr>");

                                    sb.Append("<tr><td style='border:0px;background-color:" + bg_color2 + ";vertical-align:text-bottom;font-size:9px;'>");
                                    sb.Append(DBfunc.DBNull_str(dv[x]["result_difference"], ""));
                                    sb.Append("</td><td style='width:50%;border:0px;background-color:" + bg_color2 + ";font-size:8px;font-weight: bold;'>&nbsp;</td></tr>");

                                    sb.Append("</table>");

                                    sb.Append("</td>");

                                    break;

                                case "N":


                                    string bg_color3 = "#EEEEEE";


                                    if (if_removed == "1")
                                    {
                                        bg_color3 = "yellow";
                                    }

                                    sb.Append("<td align='left' style='background-color:" + bg_color3 + ";'>");
                                    sb.Append("<table style='border:0px;'>");

                                    sb.Append("<tr><td style='border:0px;background-color:" + bg_color3 + ";vertical-align: text-top;font-size:9px;'>");
                                    sb.Append("[" + DBfunc.DBNull_str(dv[x]["compare_standard_value"], "") + "<br/>\n±" + DBfunc.DBNull_str(dv[x]["standard_range"], "") + "]");
                                    sb.Append("</td><td rowspan='1' style='font-weight: bold;background-color:" + bg_color3 + ";width:50%;border:0px;font-size:9px;vertical-align:text-bottom;'>");
                                    sb.Append("N/A");
                                    sb.Append("</td></tr>");

                                    sb.Append("<tr><td style='border:0px;background-color:" + bg_color3 + ";vertical-align:text-bottom;font-size:9px;'>");
                                    sb.Append(DBfunc.DBNull_str(dv[x]["result_difference"], ""));
                                    sb.Append("</td><td style='width:50%;border:0px;background-color:" + bg_color3 + ";font-size:8px;font-weight: bold;'>&nbsp;</td></tr>");

                                    sb.Append("</table>");

                                    if (if_removed == "1") { }
                                    else
                                        sb.Append(" ");

                                    sb.Append("</td>");

                                    break;
                            }

                        }
                        sb.Append("</tr>");

                    }


                }

                



                sb.Append("</tfoot>");
                sb.Append("</table>");

            }





            return sb.ToString();

        }



        /// <summary>
        /// Builds the detail table for one amplitude code: one row per master-line row with wave,
        /// lead name, reading, standard, range, difference, mark and result. Record choice follows
        /// the report mode; individual2 uses record_line when it is a positive number and otherwise
        /// falls back to record 0. Returns "error!" when the lead_code table is empty. Outside
        /// export a floating back link is added.
        /// </summary>
        public static string get_html_master_line_report(string amplitude_code, string amplitude_code_display_This, string record_line, bool export_to_file,string PassDate)
        {
            StringBuilder sb = new StringBuilder();

            string SQL = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_text(amplitude_code) + "'  and record_line=0 ";



            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual")
                SQL = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_text(amplitude_code) + "'  and record_line>0 ";

            // Convert.ToInt32 runs only after IsNumeric passes, thanks to short-circuit &&.
            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2"
                && general.IsNumeric(record_line) == true && System.Convert.ToInt32(record_line) > 0)
                SQL = " select * from aid01_test_result_master_line  where amplitude_code='" + sql_text(amplitude_code) + "'  and record_line=" + System.Convert.ToInt32(record_line).ToString() + " ";


            // This condition is appended before the order by so the clause stays in the WHERE
            // part.
            if (CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 == false)
                SQL += " and wave_code <> 'CAL50000' ";

            SQL += " order by sequence ";



            DataView dv = DBfunc.db_getDV(SQL);



            // Lead names are looked up from this table by matching its aid to each row's
            // lead_code.
            string SQL2 = " select * from lead_code ";
            DataView dv2 = DBfunc.db_getDV(SQL2);

            // Without lead names the report stops before any table is written.
            if (dv2.Count <= 0)
            {
                sb.Append("error!");
                return sb.ToString();
            }



            sb.Append("<div class='pagebreak'>&nbsp;</div><table width='100%' border='1'>");

            sb.Append("<caption>");
            sb.Append("[" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + "]  <br/>Testing Result Detail:" 
                + amplitude_code.Replace("_", " "));

            if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2"
                && general.IsNumeric(record_line) == true && System.Convert.ToInt32(record_line) > 0)
                sb.Append("<br/>Record:" + record_line);

            if (PassDate != "") sb.Append("<br/>Report Date:" + PassDate);

            sb.Append("</caption>");

            sb.Append("<thead>");

            sb.Append("<tr class='odd'>");
            sb.Append("<td class='column1'>");
            sb.Append("Index");
            sb.Append("</td>");
            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Wave");
            sb.Append("</th>");


            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Lead");
            sb.Append("</th>");


            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Testing Enter Value");
            sb.Append("</th>");

            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Standard Value");
            sb.Append("</th>");

            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Standard Range");
            sb.Append("</th>");

            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Absolute Result Difference");
            sb.Append("</th>");

            sb.Append("<th class='column1' scope='col'>");
            sb.Append("If Excluded");
            sb.Append("</th>");

            sb.Append("<th class='column1' scope='col'>");
            sb.Append("Testing Result");
            sb.Append("</th>");


            sb.Append("</tr>");
            sb.Append("</thead>");
            sb.Append("<tfoot>");

            for (int i = 0; i < dv.Count; i++)
            {
                string test_result = DBfunc.DBNull_str(dv[i]["test_result"], "");

                if (i % 2 == 1)
                    sb.Append("<tr class='odd'>");
                else
                    sb.Append("<tr>");

                sb.Append("<th scope='row' class='column1' align='right' >");
                sb.Append((i + 1).ToString());
                sb.Append("</th>");

                sb.Append("<td align='right'>");
                sb.Append(DBfunc.DBNull_str(dv[i]["wave_code"], ""));

                // Both individual modes tag the wave with the row's record number, since several
                // records may share a wave and lead.
                if (CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual" || CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2")
                    sb.Append(" [Record " + DBfunc.DBNull_str(dv[i]["record_line"], "") + "]");

                sb.Append("</td>");


                sb.Append("<td align='right'>");
                // A missing lead_code becomes 0 in the filter; an unmatched code leaves the lead
                // cell empty.
                dv2.RowFilter = " aid=" + DBfunc.DBNull_str(dv[i]["lead_code"], "0");

                if (dv2.Count > 0)
                    sb.Append(DBfunc.DBNull_str(dv2[0]["lead_name"], ""));


                sb.Append("</td>");


                sb.Append("<td align='right'>");
                // Untested rows show no reading; the difference column below follows the same
                // rule.
                if (test_result == "N") sb.Append("&nbsp;"); else
                    sb.Append(DBfunc.DBNull_str(dv[i]["testing_input_value"], ""));
                sb.Append("</td>");

                sb.Append("<td align='right'>");
                sb.Append(DBfunc.DBNull_str(dv[i]["compare_standard_value"], ""));
                sb.Append("</td>");

                sb.Append("<td align='left'>");
                sb.Append("±" + DBfunc.DBNull_str(dv[i]["standard_range"], ""));
                sb.Append("</td>");

                sb.Append("<td align='right'>");
                if (test_result == "N") sb.Append("&nbsp;"); else
                    sb.Append(DBfunc.DBNull_str(dv[i]["result_difference"], ""));
                sb.Append("</td>");

                sb.Append("<td align='right'>");

                string if_removed = DBfunc.DBNull_str(dv[i]["if_removed"], "");

                // Only if_removed "1" shows "Yes", matching the flag the count helpers read.
                if (if_removed == "1")
                    sb.Append("Yes");
                else
                    sb.Append("&nbsp;");

                sb.Append("</td>");

                // A marked failure is shown yellow rather than pink; marked passes keep the green
                // colour.
                switch (test_result)
                {
                    case "F":
                        if (if_removed == "1")
                            sb.Append("<td align='left' style='background-color:yellow;font-weight: bold;'>");
                        else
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

                sb.Append("</tr>");


            }






            sb.Append("</tfoot>");
            sb.Append("</table>");



            // The back link carries testing_master_aid 1 only and sits in a positioned div like
            // the one in getHtmlSummary.
            if (export_to_file == false)
            {
                string testing_master_aid = "1";


                string h = general.http_start_location() + "?testing_master_aid=" + testing_master_aid;

                sb.Append("<div id='staticcontent' style='position:absolute; border:1px solid #B0C4DE; background-color: #F5FFFA; width: 135px;'>");

                sb.Append("<a href='" + h + "'>  Back To Previous Page  <a/>");

                sb.Append("</div>");

            }



            return sb.ToString();
        }

    }
}
