/*
 * Shows and edits per-lead amplitude values stored in aid01_test and aid01_test_transformation, in
 * one of two grid layouts picked by the shared setting
 * CTS_CSE_HoldingCurrentSelectedValue.test01_TableName: either one row per amplitude with twelve
 * lead cells, or one row per lead with eleven amplitude cells. The combo boxes and the
 * Digital/Analog radios feed the search query. Each load rebinds the grid, and the
 * binding-complete handler runs that query again to write row headers and to colour cells against
 * tolerances from aid01_test_standard. A save writes every visible cell into both tables in one
 * batch. A compare saves, validates, runs three report steps and then shows a result page in the
 * embedded browser.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using evteRio;

namespace MECG
{
    public partial class ejet_uu_aid_01_ctrl : UserControl, IPageControl
    {
       
        #region Private Variable

        /// <summary>
        /// Holds every row of aid01_test_standard. It is loaded by each constructor call and, being
        /// static, is shared by all instances. check_if_value_normal replaces its RowFilter on
        /// every call, so whatever filter is left on it belongs to the most recent check, and no
        /// caller may rely on an earlier filter.
        /// </summary>
        private static DataView standard_dv;
        /// <summary>
        /// Number of cells painted pink by the latest RunDataBindingCompleteEvent run. That method
        /// sets it to zero first and adds one for each numeric cell that check_if_value_normal
        /// rejects.
        /// </summary>
        private static int abnormal_count   = 0;
        /// <summary>
        /// Stays 0 while the constructor runs and becomes 1 after it.
        /// chk_warning_color_CheckedChanged only prompts for the license when this is above zero,
        /// so the constructor can set the check box without a dialog opening. Because it is static,
        /// every new instance sets it back to 0 first.
        /// </summary>
        private static int initial_load_time = 0;
        #endregion


        #region IPageControl

        /// <summary>
        /// A callback kept in a plain settable property, not an event, so a new assignment replaces
        /// the old handler. The IsDataVisible setter calls it after swapping the panels. A null
        /// value skips the call.
        /// </summary>
        public DataVisibleChangedHandler DataVisibleChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Raised with no arguments by onDataGridViewCellValueChanged for every cell value change,
        /// including changes caused by rebinding.
        /// </summary>
        public event DataGridViewValueChangedHandler DataGridViewValueChanged;

        /// <summary>
        /// The two radios form an exclusive pair, so false here means Analog is selected.
        /// </summary>
        public bool IsDigitalSelected
        {
            get
            {
                return radioDigital.Checked;
            }
        }

        /// <summary>
        /// True while the grid panel is shown. The private setter always shows exactly one of
        /// panelData and panelResult: ShowTestingResult passes false to bring up the browser view,
        /// and onCloseTestingResultClick passes true to return to the grid.
        /// </summary>
        public bool IsDataVisible
        {
            get
            {
                return panelData.Visible;
            }
            private set
            {
                // The two panels are set to opposite values, so the control never shows both, and
                // never neither.
                panelData.Visible = value;
                panelResult.Visible = !value;

                // The callback runs after both panels have changed, so a handler that reads
                // IsDataVisible sees the new state.
                if (this.DataVisibleChanged != null)
                {
                    this.DataVisibleChanged();
                }
            }
        }

        public bool IsDataEmpty
        {
            get
            {
                // Index of the first grid column to inspect. It is 5 for aid01_test and 7 for any
                // other table name. These are the same offsets that RunDataBindingCompleteEvent
                // subtracts when it maps a column index to lead 1 or to amplitude 1.
                int digitStart = CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test" ? 5 : 7;
                // The end is exclusive. aid01_test scans twelve columns, indices 5 to 16; the
                // other layout scans eleven, indices 7 to 17. For example, in the transformation
                // layout digitStart is 7 and digitEnd is 7 + 11 = 18.
                int digitEnd = digitStart + (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test" ? 12 : 11);

                // Returns false at the first cell holding non-blank text after trimming. A grid
                // with no rows, or with only null or whitespace cells in the range, is reported as
                // empty.
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    for (int j = digitStart; j < digitEnd; ++j)
                    {
                        // Checking for null before calling ToString keeps unset cells from
                        // throwing. Trimming makes a cell of spaces count as empty.
                        if (this.dataGridView1.Rows[i].Cells[j].Value != null &&
                            !String.IsNullOrEmpty(this.dataGridView1.Rows[i].Cells[j].Value.ToString().Trim()))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Runs a full comparison. The order matters: the grid is saved first so the later checks
        /// read what the user typed, then completeness and the license are checked, then the three
        /// report steps run one after another. Any step that returns a non-empty string shows it
        /// and stops the compare before the result page opens.
        /// </summary>
        public void onCompare()
        {
            // The save is silent. CheckInputDataComplete reads the database rather than the grid,
            // so unsaved edits would otherwise be missed by the completeness check and by the
            // report steps.
            SaveGridViewData(false);
            // The message is shown and nothing further runs, so no report step ever sees a
            // half-filled group of values.
            if (!CheckInputDataComplete())
            {
                MessageBox.Show("Error: the testing data is not complete", general.ToolName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // Passing true lets the check open the license dialog. The method returns false after
            // the dialog whatever the user did in it, so a license entered there only counts on
            // the next compare.
            if (!this.if_verify_this_ThirdParty_license(true))
            {
                return;
            }
            System.Collections.ArrayList SQLarrays = new System.Collections.ArrayList();

            string process_mode = "";
            // Cleared before the mode is chosen, so a Digital run never carries the report type
            // left over from an earlier Analog run.
            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type = "";

            // Exactly one radio is checked, so process_mode ends as Digital or Analog.
            if (this.radioDigital.Checked)
                process_mode = "Digital";

            if (this.radioAnalog.Checked)
            {
                process_mode = "Analog";
                // Takes the selected Id of combAnalogResultType, which is one of average,
                // individual or individual2 as filled by InitAnalogResultTypeCombo.
                CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type = this.combAnalogResultType.SelectedValue.ToString();
            }

            //比對資料 先判斷 success_indicating
            string msg = aid01_test_report.master_line_process_step01(process_mode);
            // Each step signals success with an empty string. Step one also receives the chosen
            // mode; steps two and three take no arguments and work on what the earlier steps
            // stored.
            if (msg != "")
            {
                System.Windows.Forms.MessageBox.Show("step1 error:" + msg);
                return;
            }

            //比對資料 結果寫入 aid01_test_result_master_line
            msg = aid01_test_report.master_line_process_step02();
            // Step two runs only after step one has succeeded. A failure here stops before step
            // three and before the testing name is changed.
            if (msg != "")
            {
                System.Windows.Forms.MessageBox.Show("step2 error:" + msg);
                return;
            }

            //比對資料 更新檢驗數字到 aid01_test_result_master_line
            msg = aid01_test_report.master_line_process_step03();
            // The third step is the last check. The testing name below is only changed after all
            // three steps have returned empty strings.
            if (msg != "")
            {
                System.Windows.Forms.MessageBox.Show("step3 error:" + msg);
                return;
            }
            // Both suffixes are removed before the current mode is appended, so repeated compares
            // do not stack them. A name such as "Run A (Digital)" compared in Analog mode becomes
            // "Run A" and then "Run A (Analog)". onExportResultReportClick later builds its file
            // name from this value.
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Digital)", "");
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Analog)", "");
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + " (" + process_mode + ")";

            // Only reached when all three steps succeeded.
            ShowTestingResult();
        }

        /// <summary>
        /// Part of IPageControl. It delegates to ClearGridViewData, which asks for confirmation
        /// before blanking anything.
        /// </summary>
        public void onClear()
        {
            ClearGridViewData();
        }

        /// <summary>
        /// Part of IPageControl. Unlike the silent saves elsewhere, this one reports success or
        /// validation messages to the user.
        /// </summary>
        public void onSave()
        {
            SaveGridViewData(true);
        }

        #endregion

        #region Contorl Event

        private void btn_developer_build_data_Click(object sender, EventArgs e)
        {
            // A YesNo box returns only Yes or No, so any answer other than No goes ahead.
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Confirm?", "Confirm?", System.Windows.Forms.MessageBoxButtons.YesNo);

            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return;
            }


            //clear data
            string SQLstr = "delete from aid01_test ";
            // The delete runs on its own, before any insert. An error here shows the message and
            // stops before anything is inserted.
            string SQLstr_return = DBfunc.DB_doCommand(SQLstr);
            if (SQLstr_return != "")
            {
                System.Windows.Forms.MessageBox.Show(SQLstr_return);
                return;
            }


            int i = 0;
            // Takes every wave code in sequence order, with no type_code or CAL50000 filter,
            // unlike InitWaveformRecordCombo.
            string sqlstr_01 = " select * from wave_code order by sequence ";
            DataView dv_wavecode = DBfunc.db_getDV(sqlstr_01);

            //step 1 : wave_code
            for (int j = 0; j < dv_wavecode.Count; j++)
            {
                // amplitude_code is queried again for every wave code. Each pass reads the same
                // rows in sequence order.
                string sqlstr_02 = "select * from amplitude_code order by sequence ";
                DataView dv_amp = DBfunc.db_getDV(sqlstr_02);                            

                for (int k = 0; k < dv_amp.Count; k++)
                {
                    //step 4 : record line - 6
                    for (int j1 = 0; j1 < 6; j1++)
                    {
                        //add update row to an arraylist
                        i++;

                        // aid comes from the running counter. After the delete above it restarts
                        // at 1 on every run.
                        string in_aid = i.ToString();
                        // Wave code, amplitude code and amplitude name are copied from the lookup
                        // rows, so the new rows match the code tables at the time of the rebuild.
                        string in_wave_code = DBfunc.DBNull_str(dv_wavecode[j]["wave_code"], "");
                        // Record lines are stored as the text "0" to "5", while
                        // InitAnalogRecordLineCombo offers the Ids "1" to "5".
                        string in_record_line = j1.ToString();
                        string in_amplitude_code = DBfunc.DBNull_str(dv_amp[k]["amplitude_code"], "");
                        string in_amplitude_type_name = DBfunc.DBNull_str(dv_amp[k]["amplitude_name"], "");
                        // All twelve lead values start as empty strings.
                        // btn_create_testing_data_Click or the grid fills them later.
                        string in_lead01v = "";
                        string in_lead02v = "";
                        string in_lead03v = "";
                        string in_lead04v = "";
                        string in_lead05v = "";
                        string in_lead06v = "";
                        string in_lead07v = "";
                        string in_lead08v = "";
                        string in_lead09v = "";
                        string in_lead10v = "";
                        string in_lead11v = "";
                        string in_lead12v = "";
                        // sequence is taken from the amplitude_code row, so every row for one
                        // amplitude shares the same sequence value across wave codes and record
                        // lines.
                        string in_sequence = DBfunc.DBNull_str(dv_amp[k]["sequence"], "");
                        string testing_sqlstr = db_aid01_test.add(in_aid, in_wave_code, in_record_line, in_amplitude_code, in_amplitude_type_name,
                        in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v, in_lead10v, in_lead11v, in_lead12v, in_sequence);
                        // Each insert runs on its own, not in a batch. The first failing statement
                        // shows its message and returns; the delete and the inserts that ran
                        // before it stay in effect.
                        string testing_SQLstr_return = DBfunc.DB_doCommand(testing_sqlstr);
                        if (testing_SQLstr_return != "")
                        {
                            System.Windows.Forms.MessageBox.Show(testing_SQLstr_return);
                            return;
                        }
                    }
                }
            }
            // Shown only when every insert has succeeded.
            System.Windows.Forms.MessageBox.Show("Data Done!");

        }

        private void btn_save_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs every statement in the array inside one ODBC transaction, on a connection built
        /// from general.db_location(). It returns an empty string after the commit, or text
        /// starting with ERROR. An empty array returns that text before any connection is opened.
        /// On any failure the transaction is rolled back, so either all statements apply or none
        /// do.
        /// </summary>
        public static string test_DB_doCommandS(string[] SQLstr)
        {
            //Return Blank if done, else return error messages
            int i = 0;
            // GetUpperBound(0) is -1 for an array of length zero, so this catches the empty batch.
            if (SQLstr.GetUpperBound(0) < 0)
            {
                return "ERROR Empty SQL Array";
            }

            string Connection_String = general.db_location();
            System.Data.Odbc.OdbcConnection DB;
            DB = new System.Data.Odbc.OdbcConnection(Connection_String);
            System.Data.Odbc.OdbcCommand DBcommand = new System.Data.Odbc.OdbcCommand();
            // The connection must be open before BeginTransaction. Each command is tied to the
            // transaction inside the loop.
            DB.Open();
            System.Data.Odbc.OdbcTransaction DBTrans;
            DBTrans = DB.BeginTransaction();
            DBcommand.Connection = DB;
            try
            {
                // Statements run in array order. The first exception skips the rest and the
                // commit, and goes to the rollback.
                for (i = 0; i <= SQLstr.GetUpperBound(0); i++)
                {
                    DBcommand.CommandText = SQLstr[i];
                    DBcommand.Transaction = DBTrans;
                    DBcommand.ExecuteNonQuery();
                }
                // Commits only after every statement has succeeded.
                DBTrans.Commit();
                return "";
            }
            catch (Exception ex)
            {
                // If the rollback itself throws, the inner catch returns the same error text, so
                // the caller gets the original exception either way.
                try
                {
                    DBTrans.Rollback();
                }
                catch
                {
                    return "ERROR " + ex.ToString() + " SQLstr =" + SQLstr;
                }
                return "ERROR " + ex.ToString() + " SQLstr =" + SQLstr;
            }
            finally
            {
                // Runs on success and on failure alike, so the connection opened above is closed
                // before the method returns.
                DB.Close();
            }
        }

        /// <summary>
        /// Asks for confirmation, then overwrites every aid01_test lead value with random data
        /// through create_testing_data. Like the other developer buttons, it sits in the hidden
        /// developer group box.
        /// </summary>
        private void btn_create_testing_data_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Confirm?", "Confirm?", System.Windows.Forms.MessageBoxButtons.YesNo);

            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            create_testing_data();
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so get_random(rnd, -100, 100) gives whole numbers
        /// from -100 to 99.
        /// </summary>
        private int get_random(Random rnd, int min, int max)
        {
            int val = rnd.Next(min, max);
            return val;
        }

        /// <summary>
        /// Fills every existing aid01_test row with random lead values and writes all updates in
        /// one batch through DBfunc.DB_doCommandS. A single Random instance serves the whole loop,
        /// so successive values come from one sequence. The result is reported with a message box
        /// either way.
        /// </summary>
        private void create_testing_data()
        {
            System.Collections.ArrayList SQLarrays = new System.Collections.ArrayList();

            string testing_data_sql = " select * from aid01_test ";
            // Reads every row with no filter, so all wave codes, amplitudes and record lines get
            // new values, not only the rows the grid shows.
            DataView testing_data_dv = DBfunc.db_getDV(testing_data_sql);
            Random rnd = new Random();

            for (int k = 0; k < testing_data_dv.Count; k++)
            {
                // Wave code, record line and amplitude code are read from the current row and
                // passed to db_aid01_test.update to name the row being written.
                string wave_code = DBfunc.DBNull_str(testing_data_dv[k]["wave_code"], "");
                string record_line = DBfunc.DBNull_str(testing_data_dv[k]["record_line"], "");
                string amplitude_code = DBfunc.DBNull_str(testing_data_dv[k]["amplitude_code"], "");
                // Each lead gets its own draw, in lead order, from the shared generator.
                string lead01v = get_random(rnd, -100, 100).ToString();
                string lead02v = get_random(rnd, -100, 100).ToString();
                string lead03v = get_random(rnd, -100, 100).ToString();
                string lead04v = get_random(rnd, -100, 100).ToString();
                string lead05v = get_random(rnd, -100, 100).ToString();
                string lead06v = get_random(rnd, -100, 100).ToString();
                string lead07v = get_random(rnd, -100, 100).ToString();
                string lead08v = get_random(rnd, -100, 100).ToString();
                string lead09v = get_random(rnd, -100, 100).ToString();
                string lead10v = get_random(rnd, -100, 100).ToString();
                string lead11v = get_random(rnd, -100, 100).ToString();
                string lead12v = get_random(rnd, -100, 100).ToString();
                // aid, amplitude_type_name and sequence all receive
                // general.eJetMicro_SystemVariable_null_string(). The grid save methods pass the
                // same value for columns they are not writing.
                string aid = general.eJetMicro_SystemVariable_null_string();
                string amplitude_type_name = general.eJetMicro_SystemVariable_null_string();
                string sequence = general.eJetMicro_SystemVariable_null_string();

                string sqlstr = db_aid01_test.update(aid, wave_code, record_line, amplitude_code, amplitude_type_name, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, sequence);
                SQLarrays.Add(sqlstr);
            }

            // The ArrayList is copied into a string array because DBfunc.DB_doCommandS takes
            // string[].
            string[] SQLstr = (string[])SQLarrays.ToArray(typeof(string));
            // One call for the whole batch, checked once. A single success or failure message
            // covers all rows.
            string SQLstr_return = DBfunc.DB_doCommandS(SQLstr);
            if (SQLstr_return == "")
            {
                System.Windows.Forms.MessageBox.Show("Data Saved!", general.ToolName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("update fail=" + SQLstr_return);
            }
        }

        /// <summary>
        /// Reads the license state from the row of verify_if_third_party_licensed whose check_name
        /// is CTS. A missing row returns false without any dialog. A blank verify_time returns
        /// false, after first showing ejet_form_CheckCTS_License when if_show_form is true. Any
        /// non-blank verify_time returns true. The table is not read again after the dialog, so a
        /// caller that needs the state after the dialog must call a second time, as
        /// chk_warning_color_CheckedChanged does.
        /// </summary>
        private bool if_verify_this_ThirdParty_license(bool if_show_form)
        {
            string SQLstr = " select * from verify_if_third_party_licensed where check_name='CTS' ";
            System.Data.DataView dv = DBfunc.db_getDV(SQLstr);

            // With no CTS row there is nothing to register against, so the dialog is not offered
            // even when if_show_form is true.
            if (dv.Count <= 0)
            {
                return false;
            }

            string verify_time = DBfunc.DBNull_str(dv[0]["verify_time"], "");

            // Only the empty string counts as unlicensed. Any other text in verify_time is
            // accepted as it stands.
            if (verify_time == "")
            {
                if (if_show_form)
                {
                    // The form opens at the fixed screen point (100, 100). ShowDialog blocks until
                    // the user closes it, and Close runs afterwards.
                    ejet_form_CheckCTS_License theObj = new ejet_form_CheckCTS_License();
                    theObj.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    theObj.Location = new System.Drawing.Point(100, 100);
                    theObj.ShowDialog();
                    theObj.Close();
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        private void btn_insert_aid01_test_result_master_line_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Confirm?", "Confirm?", System.Windows.Forms.MessageBoxButtons.YesNo);

            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return;
            }


            System.Collections.ArrayList SQLarrays = new System.Collections.ArrayList();
            //clear data
            string del_sqlstr = " delete from aid01_test_result_master_line ";
            // The delete is queued in the same batch as the inserts. It only takes effect when the
            // whole batch runs, so the early return below leaves the table untouched.
            SQLarrays.Add(del_sqlstr);



            int i = 0;
            string sqlstr_01 = " select * from wave_code order by sequence ";
            // Takes all wave codes in sequence order, including CAL50000, because the query has no
            // filter.
            DataView dv_wavecode = DBfunc.db_getDV(sqlstr_01);

            //create aid01_test_standard
            string standard_sqlstr = " select * from amplitude_code order by sequence ";
            // A local variable that hides the static standard_dv field. The shared standard table
            // used for cell colouring is not changed here.
            DataView standard_dv = DBfunc.db_getDV(standard_sqlstr);

            //step 1 : wave_code
            for (int j = 0; j < dv_wavecode.Count; j++)
            {
                //step 2 : amplitude_code

                for (int k = 0; k < standard_dv.Count; k++)
                {
                    //step 3 : lead 01 - 12
                    for (int l = 1; l <= 12; l++)
                    {
                        //step 4 : record line - 6
                        for (int j1 = 0; j1 <= 5; j1++)
                        {
                            //add update row to an arraylist
                            i++;

                            // aid and sequence both take the running counter, so they are equal on
                            // every inserted row.
                            string in_aid = i.ToString();
                            // The wave and amplitude codes are copied as text. The standard lookup
                            // below uses them as the key.
                            string in_wave_code = DBfunc.DBNull_str(dv_wavecode[j]["wave_code"], "");
                            string in_amplitude_type = DBfunc.DBNull_str(standard_dv[k]["amplitude_code"], "");

                            //1 - 12 standard leadyyv_difference 取得
                            string in_lead_name = l.ToString();
                            // The submitted value starts as "0" on every row.
                            string in_sig_lead_submit_value = "0";

                            // The standard row is looked up again for every lead and record line,
                            // even though it depends only on wave code and amplitude code. Single
                            // quotes are doubled so a code containing one still forms a valid SQL
                            // literal.
                            string already_get_standard_sqlstr = " select * from aid01_test_standard  where wave_code='" + in_wave_code.Replace("'", "''") + "' and amplitude_code='" + in_amplitude_type.Replace("'", "''") + "'";
                            DataView already_get_standard_dv = DBfunc.db_getDV(already_get_standard_sqlstr);
                            // A missing standard row shows the failing query and returns before
                            // DB_doCommandS runs, so nothing is deleted or inserted.
                            if (already_get_standard_dv.Count <= 0)
                            {
                                System.Windows.Forms.MessageBox.Show("error=" + already_get_standard_sqlstr);
                                return;
                            }


                            // Both values default to "0". The lookups below also pass "0" as the
                            // fallback to DBfunc.DBNull_str.
                            string in_sig_lead_standard_value = "0";
                            string in_sig_lead_standard_value_difference = "0";

                            // Leads 10 to 12 need their own cases because the default branch
                            // builds the column name by prefixing "lead0", which yields two digits
                            // only for leads 1 to 9. For example, lead 4 reads lead04v and
                            // lead04v_difference.
                            switch (l)
                            {

                                case 10:
                                    // Lead 10 has no zero padding, so the name is written out in
                                    // full: lead10v and lead10v_difference.
                                    in_sig_lead_standard_value = DBfunc.DBNull_str(already_get_standard_dv[0]["lead10v"], "0");
                                    in_sig_lead_standard_value_difference = DBfunc.DBNull_str(already_get_standard_dv[0]["lead10v_difference"], "0");
                                    break;
                                case 11:
                                    in_sig_lead_standard_value = DBfunc.DBNull_str(already_get_standard_dv[0]["lead11v"], "0");
                                    in_sig_lead_standard_value_difference = DBfunc.DBNull_str(already_get_standard_dv[0]["lead11v_difference"], "0");
                                    break;
                                case 12:
                                    in_sig_lead_standard_value = DBfunc.DBNull_str(already_get_standard_dv[0]["lead12v"], "0");
                                    in_sig_lead_standard_value_difference = DBfunc.DBNull_str(already_get_standard_dv[0]["lead12v_difference"], "0");
                                    break;
                                default:
                                    // Covers leads 1 to 9. Lead 7 becomes "lead0" + "7" + "v",
                                    // which is lead07v.
                                    in_sig_lead_standard_value = DBfunc.DBNull_str(already_get_standard_dv[0]["lead0" + l.ToString() + "v"], "0");
                                    in_sig_lead_standard_value_difference = DBfunc.DBNull_str(already_get_standard_dv[0]["lead0" + l.ToString() + "v_difference"], "0");
                                    break;
                            }

                            // Every new line starts with result "0", good_official_item "1" and
                            // testing_item_changed "N".
                            string in_record_line_result_value = "0";
                            string good_official_item = "1";
                            string testing_item_changed = "N";
                            string in_sequence = (i).ToString();
                            // The stored record line is the loop value 0 to 5, kept separate from
                            // the counter used for aid and sequence.
                            string aid01_test_report_record_line = (j1).ToString();


                            // The insert statement is only built and queued here; nothing runs
                            // until the batch below.
                            string in_sqlstr = db_aid01_test_result_master_line.add(in_aid, in_wave_code, in_amplitude_type, in_lead_name, aid01_test_report_record_line,
                            in_sig_lead_submit_value, in_sig_lead_standard_value, in_sig_lead_standard_value_difference,
                            in_record_line_result_value,
                            good_official_item, testing_item_changed, in_sequence);

                            SQLarrays.Add(in_sqlstr);
                        }
                    }
                }
            }
            // Runs the delete and all inserts in one DBfunc.DB_doCommandS call. The message
            // reports only the result of that single call.
            string[] SQLstr = (string[])SQLarrays.ToArray(typeof(string));
            string SQLstr_return = DBfunc.DB_doCommandS(SQLstr);
            if (SQLstr_return == "")
            {
                System.Windows.Forms.MessageBox.Show("Data Saved!", general.ToolName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("update fail=" + SQLstr_return);
            }
        }

        /// <summary>
        /// Called every 1500 ms on the UI thread; the designer enables timer1 at that interval. It
        /// first handles a reload request made through the shared reload flag. Then, only when auto
        /// tracking is on, it moves the record combo to the wave code currently selected elsewhere
        /// in the program.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // 切换到当前页面
            if (CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag == "1")
            {
                // The flag is cleared only when the reload returned at least one row, so an empty
                // result is tried again on every tick until data appears.
                if (this.LoadGridViewData() > 0)
                {
                    CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag = "";
                }
                // Rebuilding the record combo resets it to All and, when wave codes exist, loads
                // the grid again. This also repeats on every tick while the flag stays set.
                this.InitWaveformRecordCombo();
            }

            // Any value other than "1" turns tracking off. The reload above still runs either way.
            if (CTS_CSE_HoldingCurrentSelectedValue.get_if_auto_tracking() != "1")
            {
                return;
            }

            // 考虑左右箭头请求变化,由于使用了[UserControl],而页面切换使用了[Component]导致无法处理该问题,
            // 故暂使用图形点击加载的方式处理.
            if (this.comboWaveformRecord.SelectedValue != null
                && this.comboWaveformRecord.SelectedValue.ToString() != CTS_CSE_HoldingCurrentSelectedValue.get_current_wave_code())
            {
                // 考虑到最后一个导联,增加是否在Items中判定.
                string waveform_record = CTS_CSE_HoldingCurrentSelectedValue.get_current_wave_code();
                // The target is only applied when it appears in the list. Wave codes that
                // InitWaveformRecordCombo leaves out (type_code other than 1, or CAL50000 when it
                // is not needed) are ignored, and the current selection stays.
                bool is_in_lst = false;
                for (int i = 0; i < this.comboWaveformRecord.Items.Count; i++)
                {
                    // Compares display text. For every entry except All, the display text and the
                    // Id are both the wave code, so matching on display text finds the right Id.
                    string lv_item_str = this.comboWaveformRecord.GetItemText(this.comboWaveformRecord.Items[i]);
                    if (lv_item_str == waveform_record)
                    {
                        is_in_lst = true;
                    }
                }
                // The loop does not stop at the first match. A later duplicate makes no
                // difference, because the flag only ever becomes true.
                if (is_in_lst)
                {
                    // Setting SelectedValue raises SelectedIndexChanged, which reloads the grid
                    // for the new wave code.
                    this.comboWaveformRecord.SelectedValue = waveform_record;
                }
            }
        }

        /// <summary>
        /// Runs on every change of the warning check box, including when the constructor or this
        /// handler sets Checked in code.
        /// </summary>
        void chk_warning_color_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the current edits first, because the reload below replaces the grid contents.
            SaveGridViewData(false);
            // The license prompt happens only when the option is being turned on after
            // construction. If the check with the dialog fails, the state is read again without a
            // dialog, which picks up a license entered in that dialog.
            if (chk_warning_color.Checked && initial_load_time > 0 && !if_verify_this_ThirdParty_license(true))
            {
                // Assigning false raises this handler again. The nested run skips the license
                // branch because Checked is false, and it reloads the grid without warnings.
                // Assigning true while the box is already checked raises nothing.
                this.chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);

                // When the option was turned off, the nested run has already reloaded, so this run
                // stops here to avoid loading twice.
                if (this.chk_warning_color.Checked == false)
                { return; }
            }
            // Rebinding raises DataBindingComplete, which repaints the cells with or without the
            // pink warning, depending on Checked.
            LoadGridViewData();

        }

        /// <summary>
        /// Returns true when pass_value lies within the allowed difference of the standard value
        /// for the given wave code, amplitude code and lead. Otherwise it returns false, including
        /// when no single standard row matches. Despite the local names, leadNNv holds the
        /// reference value and leadNNv_difference the tolerance. For example, with lead03v = 50 and
        /// lead03v_difference = 5, a value of 53 passes (|53 − 50| = 3) and 44 fails (|44 − 50| =
        /// 6).
        /// </summary>
        private bool check_if_value_normal(string wave_code, string amplitude_code, int pass_Lead, decimal pass_value)
        {
            // Reuses the shared static view by replacing its filter. Single quotes are doubled so
            // the filter expression stays valid.
            standard_dv.RowFilter = " wave_code='" + wave_code.Replace("'", "''") + "' and amplitude_code='" + amplitude_code.Replace("'", "''") + "' ";
            decimal max_standard = 0;
            decimal min_standard = 0;

            // Zero matching rows (no standard) and several matching rows (duplicate standards)
            // both count as abnormal.
            if (standard_dv.Count == 1)
            {
                // Leads 1 to 9 need the zero padding: lead 7 reads lead07v. Leads 10 to 12 read
                // lead10v to lead12v in the else branch.
                if (pass_Lead < 10)
                {
                    max_standard = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["lead0" + pass_Lead.ToString() + "v_difference"], "0"));
                    // Values are read with "0" as the fallback. If the tolerance reads as 0, only
                    // a value exactly equal to the reference passes.
                    min_standard = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["lead0" + pass_Lead.ToString() + "v"], "0"));
                }
                else
                {
                    max_standard = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["lead" + pass_Lead.ToString() + "v_difference"], "0"));
                    min_standard = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["lead" + pass_Lead.ToString() + "v"], "0"));
                }

                // Taking the absolute difference makes the tolerance apply equally above and below
                // the reference.
                decimal diff_value = pass_value - min_standard;

                if (diff_value < 0)
                {
                    diff_value = diff_value * -1;
                }

                // The limit is inclusive. With a reference of 50 and a tolerance of 5, both 45 and
                // 55 pass.
                if (diff_value <= max_standard)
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

        /// <summary>
        /// Calls db_aid01_test_transformation.major_db_transfer_to_second and shows whatever text
        /// it returns after a fixed prefix, with no check of that text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string msg = db_aid01_test_transformation.major_db_transfer_to_second();
            MessageBox.Show("test1=" + msg);
        }

        /// <summary>
        /// Rebinds the twelve lead columns and the hidden key columns to the field names of the
        /// table named in test01_TableName, so the same designer columns serve both layouts. Any
        /// other table name leaves the bindings unchanged. It must run before the grid is bound,
        /// because DataPropertyName decides which field each column shows.
        /// </summary>
        private void switch_datagrid_columnName()
        {

            switch (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName)
            {
                case "aid01_test":
                    // In the aid01_test layout, each lead column is bound to the field of the same
                    // name.
                    dataGridView1.Columns["lead01v"].DataPropertyName = "lead01v";
                    dataGridView1.Columns["lead02v"].DataPropertyName = "lead02v";
                    dataGridView1.Columns["lead03v"].DataPropertyName = "lead03v";
                    dataGridView1.Columns["lead04v"].DataPropertyName = "lead04v";
                    dataGridView1.Columns["lead05v"].DataPropertyName = "lead05v";
                    dataGridView1.Columns["lead06v"].DataPropertyName = "lead06v";
                    dataGridView1.Columns["lead07v"].DataPropertyName = "lead07v";
                    dataGridView1.Columns["lead08v"].DataPropertyName = "lead08v";
                    dataGridView1.Columns["lead09v"].DataPropertyName = "lead09v";
                    dataGridView1.Columns["lead10v"].DataPropertyName = "lead10v";
                    dataGridView1.Columns["lead11v"].DataPropertyName = "lead11v";
                    dataGridView1.Columns["lead01v"].HeaderText = "I";
                    dataGridView1.Columns["lead02v"].HeaderText = "II";
                    dataGridView1.Columns["lead03v"].HeaderText = "III";
                    dataGridView1.Columns["lead04v"].HeaderText = "aVR";
                    dataGridView1.Columns["lead05v"].HeaderText = "aVL";
                    dataGridView1.Columns["lead06v"].HeaderText = "aVF";
                    dataGridView1.Columns["lead07v"].HeaderText = "V1";
                    dataGridView1.Columns["lead08v"].HeaderText = "V2";
                    dataGridView1.Columns["lead09v"].HeaderText = "V3";
                    dataGridView1.Columns["lead10v"].HeaderText = "V4";
                    dataGridView1.Columns["lead11v"].HeaderText = "V5";
                    // Shown again because in this layout it carries the twelfth lead.
                    dataGridView1.Columns["lead12v"].Visible = true;
                    dataGridView1.Columns["lead12v"].DataPropertyName = "lead12v";
                    // The key columns keep their own names, but their bindings are set again here
                    // to undo the lead_code and lead_type_name bindings of the other layout.
                    dataGridView1.Columns["record_line"].DataPropertyName = "record_line";
                    dataGridView1.Columns["wave_code"].DataPropertyName = "wave_code";
                    dataGridView1.Columns["amplitude_code"].DataPropertyName = "amplitude_code";
                    dataGridView1.Columns["amplitude_type_name"].DataPropertyName = "amplitude_type_name";
                    dataGridView1.Columns["aid"].DataPropertyName = "aid";
                    dataGridView1.Columns["sequence"].DataPropertyName = "sequence";
                    break;

                case "aid01_test_transformation":
                    // In this layout the first eleven columns carry the amplitude fields P1 to T,
                    // in this order. RunDataBindingCompleteEvent and the save methods rely on the
                    // order, because they map positions to amplitudes.
                    dataGridView1.Columns["lead01v"].DataPropertyName = "P1_amplitude";
                    dataGridView1.Columns["lead02v"].DataPropertyName = "P2_amplitude";
                    dataGridView1.Columns["lead03v"].DataPropertyName = "Q_amplitude";
                    dataGridView1.Columns["lead04v"].DataPropertyName = "R_amplitude";
                    dataGridView1.Columns["lead05v"].DataPropertyName = "S_amplitude";
                    dataGridView1.Columns["lead06v"].DataPropertyName = "J_amplitude";
                    dataGridView1.Columns["lead07v"].DataPropertyName = "ST20_amplitude";
                    dataGridView1.Columns["lead08v"].DataPropertyName = "ST40_amplitude";
                    dataGridView1.Columns["lead09v"].DataPropertyName = "ST60_amplitude";
                    dataGridView1.Columns["lead10v"].DataPropertyName = "ST80_amplitude";
                    dataGridView1.Columns["lead11v"].DataPropertyName = "T_amplitude";
                    // The headers name the amplitudes, since each row of this layout is a lead.
                    dataGridView1.Columns["lead01v"].HeaderText = "P1 amplitude";
                    dataGridView1.Columns["lead02v"].HeaderText = "P2 amplitude";
                    dataGridView1.Columns["lead03v"].HeaderText = "Q amplitude";
                    dataGridView1.Columns["lead04v"].HeaderText = "R amplitude";
                    dataGridView1.Columns["lead05v"].HeaderText = "S amplitude";
                    dataGridView1.Columns["lead06v"].HeaderText = "J amplitude";
                    dataGridView1.Columns["lead07v"].HeaderText = "ST20 amplitude";
                    dataGridView1.Columns["lead08v"].HeaderText = "ST40 amplitude";
                    dataGridView1.Columns["lead09v"].HeaderText = "ST60 amplitude";
                    dataGridView1.Columns["lead10v"].HeaderText = "ST80 amplitude";
                    dataGridView1.Columns["lead11v"].HeaderText = "T amplitude";
                    dataGridView1.Columns["lead12v"].DataPropertyName = "lead12v";
                    // lead12v has no amplitude counterpart in this layout. It stays bound but is
                    // hidden, which is why the transformation save reads only eleven cells.
                    dataGridView1.Columns["lead12v"].Visible = false;
                    dataGridView1.Columns["record_line"].DataPropertyName = "record_line";
                    dataGridView1.Columns["wave_code"].DataPropertyName = "wave_code";
                    // The key columns keep their names but now show lead_code and lead_type_name.
                    // Code that reads the amplitude_code cell therefore gets a lead code such as
                    // lead07v in this layout.
                    dataGridView1.Columns["amplitude_code"].DataPropertyName = "lead_code";
                    dataGridView1.Columns["amplitude_type_name"].DataPropertyName = "lead_type_name";
                    dataGridView1.Columns["aid"].DataPropertyName = "aid";
                    dataGridView1.Columns["sequence"].DataPropertyName = "sequence";
                    break;
            }
        }

        /// <summary>
        /// Shows a fixed message and does nothing else.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Done!");

        }

        #endregion

        #region Method

        /// <summary>
        /// The order here matters. The static counter is set to 0 before any control event can run,
        /// the standard table is loaded before any colouring, the column mapping is set before the
        /// combos start grid loads, and the counter is raised only after the warning check box has
        /// been set without a prompt.
        /// </summary>
        public ejet_uu_aid_01_ctrl()
        {
            initial_load_time = 0;
            // The controls must exist before any of the setup below touches them.
            InitializeComponent();

            string sqlstr = " select * from aid01_test_standard ";
            // All standards are loaded into the static view with no filter. check_if_value_normal
            // narrows it on each call.
            standard_dv = DBfunc.db_getDV(sqlstr);
            switch_datagrid_columnName();
            // Each Init call below may load the grid, so the column mapping above must already be
            // in place.
            this.InitWaveformRecordCombo();
            this.InitAmplitudeCombo();
            this.InitAnalogRecordLineCombo();
            // This combo only feeds onCompare, so it is filled last and does not reload the grid.
            this.InitAnalogResultTypeCombo();

            // Passing false checks the license without a dialog. With initial_load_time still 0,
            // the change handler skips its prompt.
            this.chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
            // From here on, turning the warning option on prompts for a missing license.
            initial_load_time++;
            if (Program.IsRunDemo)
            {
                // In demo runs the whole control is disabled after it has been filled, so its data
                // shows but cannot be edited.
                this.Enabled = false;
            }
        }

        /// <summary>
        /// Each bind of the grid ends here, and the headers and colours are then rebuilt for the
        /// new rows.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.RunDataBindingCompleteEvent();
        }

        #endregion

        #region Private method 

        /// <summary>
        /// Fills comboWaveformRecord with an All entry that has an empty Id, followed by each wave
        /// code whose type_code is '1', in sequence order, and selects All. Display and Id hold the
        /// same wave code for every real entry, which timer1_Tick relies on when it matches display
        /// text.
        /// </summary>
        void InitWaveformRecordCombo()
        {
            var dataSource = new DataTable();
            dataSource.Columns.Add(new DataColumn("Display", typeof(string)));
            dataSource.Columns.Add(new DataColumn("Id", typeof(string)));



            // The combo is bound to the empty table first. Rows added afterwards appear in the
            // combo through the binding.
            this.comboWaveformRecord.DataSource = dataSource;
            this.comboWaveformRecord.DisplayMember = "Display";
            this.comboWaveformRecord.ValueMember = "Id";

            string sql = " select *  from wave_code  where type_code='1'  order by sequence ";



            // CAL50000 is left out unless NeedTestCAL50000 is set. timer1_Tick then also ignores a
            // tracked selection of that code.
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                sql = " select *  from wave_code  where type_code='1'  and wave_code <> 'CAL50000'  order by sequence ";
            }


            DataView record_dv = DBfunc.db_getDV(sql);

            dataSource.Rows.Add(dataSource.NewRow());
            // The empty Id makes GetTestingDataQueryFilter pass an empty wave code, which is how
            // All reaches the search methods.
            dataSource.Rows[0][0] = "All";
            dataSource.Rows[0][1] = "";

            for (int i = 0; i < record_dv.Count; i++)
            {
                dataSource.Rows.Add(dataSource.NewRow());
                // Written at index i + 1 because row 0 holds All.
                dataSource.Rows[i + 1][0] = DBfunc.DBNull_str(record_dv[i]["wave_code"], "");
                dataSource.Rows[i + 1][1] = DBfunc.DBNull_str(record_dv[i]["wave_code"], "");
            }

            // The selection and load happen only when at least one wave code exists. With none,
            // the combo holds only All and is not selected in code.
            if (record_dv.Count > 0)
            {
                this.comboWaveformRecord.SelectedIndex = 0;
                this.LoadGridViewData();
            }
        }

        /// <summary>
        /// Fills comboAmplitude from amplitude_code in the aid01_test layout, or from lead_code in
        /// the transformation layout, again with All first. The same filter therefore names
        /// amplitudes in one layout and leads in the other. onSwitchCoulmnRowClick calls this again
        /// after switching the table.
        /// </summary>
        private void InitAmplitudeCombo()
        {
            DataTable dataSource = new DataTable();
            dataSource.Columns.Add(new DataColumn("Display", typeof(string)));
            dataSource.Columns.Add(new DataColumn("Id", typeof(string)));

            this.comboAmplitude.DataSource = dataSource;
            this.comboAmplitude.DisplayMember = "Display";
            this.comboAmplitude.ValueMember = "Id";

            string sql = "";
            string display_name = "";
            string id_name = "";
            // The table name picks the source table and the two field names read below. For any
            // other name, sql stays empty.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName)
            {
                case "aid01_test":
                    sql = " select *  from amplitude_code  order by sequence ";
                    display_name = "amplitude_name";
                    id_name = "amplitude_code";
                    break;

                case "aid01_test_transformation":
                    sql = " select *  from lead_code  order by sequence ";
                    display_name = "lead_name";
                    id_name = "lead_code";
                    break;
            }

            DataView amp_dv = DBfunc.db_getDV(sql);

            dataSource.Rows.Add(dataSource.NewRow());
            // All with an empty Id, as in the record combo, so no amplitude or lead filter is
            // applied.
            dataSource.Rows[0][0] = "All";
            dataSource.Rows[0][1] = "";

            for (int i = 0; i < amp_dv.Count; i++)
            {
                dataSource.Rows.Add(dataSource.NewRow());
                // Display comes from the name field and Id from the code field, so the filter uses
                // the code while the list shows the name.
                dataSource.Rows[i+1][0] = DBfunc.DBNull_str(amp_dv[i][display_name], "");
                dataSource.Rows[i+1][1] = DBfunc.DBNull_str(amp_dv[i][id_name], "");
            }

            // Selects All and loads only when the source table returned rows.
            if (amp_dv.Count > 0)
            {
                this.comboAmplitude.SelectedIndex = 0;
                this.LoadGridViewData();
            }
        }

        private void InitAnalogRecordLineCombo()
        {
            var dataSource = new DataTable();
            dataSource.Columns.Add(new DataColumn("Display", typeof(string)));
            dataSource.Columns.Add(new DataColumn("Id", typeof(string)));

            this.comboAnalogRecordLine.DataSource = dataSource;
            this.comboAnalogRecordLine.DisplayMember = "Display";
            this.comboAnalogRecordLine.ValueMember = "Id";

            dataSource.Rows.Add(dataSource.NewRow());
            dataSource.Rows[0][0] = "All";
            dataSource.Rows[0][1] = "";

            for (int i = 0; i < 5; i++)
            {
                dataSource.Rows.Add(dataSource.NewRow());
                // The display text counts from 1 to match the Id, so entry i + 1 shows "Record
                // Line " followed by i + 1.
                dataSource.Rows[i + 1][0] = "Record Line " + (i + 1);
                dataSource.Rows[i + 1][1] = "" + (i + 1);
            }

            // Always selects All and loads, with no check on the list, since it always has six
            // entries.
            this.comboAnalogRecordLine.SelectedIndex = 0;
            this.LoadGridViewData();
        }

        /// <summary>
        /// Offers three analog report types whose Ids onCompare stores for the report. The combo is
        /// not part of the grid query, so it never reloads the grid. It starts on average.
        /// </summary>
        private void InitAnalogResultTypeCombo()
        {
            var dataSource = new DataTable();
            dataSource.Columns.Add(new DataColumn("Display", typeof(string)));
            dataSource.Columns.Add(new DataColumn("Id", typeof(string)));

            this.combAnalogResultType.DataSource = dataSource;
            this.combAnalogResultType.DisplayMember = "Display";
            this.combAnalogResultType.ValueMember = "Id";

            dataSource.Rows.Add(dataSource.NewRow());
            dataSource.Rows[0][0] = "Analog Average Result";
            dataSource.Rows[0][1] = "average";

            dataSource.Rows.Add(dataSource.NewRow());
            dataSource.Rows[1][0] = "Analog Individual Method I Result";
            dataSource.Rows[1][1] = "individual";

            dataSource.Rows.Add(dataSource.NewRow());
            dataSource.Rows[2][0] = "Analog Individual Method II Result";
            dataSource.Rows[2][1] = "individual2";

            this.combAnalogResultType.SelectedIndex = 0;
        }

        /// <summary>
        /// Switches to the result panel and loads the result page into webBrowserResult. The URL
        /// takes its base from general.http_start_location() and always asks for master record 1
        /// plus the selected amplitude Id, which is empty for All. With All selected it ends in
        /// "?testing_master_aid=1&amp;amplitude_code_display_This=".
        /// </summary>
        private void ShowTestingResult()
        {
            // Setting false shows panelResult, hides panelData and calls DataVisibleChanged.
            this.IsDataVisible = false;
            // Places the panel at a fixed spot with heights of 560 and 550, whatever the control's
            // current size.
            this.panelResult.Location = new Point(19, 1);
            this.panelResult.Height = 580 - 20;
            this.webBrowserResult.Height = 570 - 20;

            string testing_master_aid = "1";
            // The amplitude filter of the grid is passed on to the page, so the result follows the
            // measurement chosen in the grid.
            string amplitude_code_display_This = this.comboAmplitude.SelectedValue.ToString();

            string testing_result_url = general.http_start_location() + "?testing_master_aid=" + testing_master_aid + "&amplitude_code_display_This=" + amplitude_code_display_This;

            // testing_master_aid is the literal "1", so this test is passed on every call.
            if (general.IsNumeric(testing_master_aid))
            {
                // 先Blank,后Navigate,防止缓存影响显示.
                this.webBrowserResult.DocumentText = "";
                // Navigates only after the document has been cleared.
                this.webBrowserResult.Navigate(testing_result_url);
            }
        }

        /// <summary>
        /// Builds the search SQL for the current filters: wave code, amplitude or lead Id, Digital
        /// or Analog, and analog record line. Each is empty when unset or when All is chosen. The
        /// text comes from the search method of the table in use, and an unknown table name returns
        /// an empty string. RunDataBindingCompleteEvent repeats the same steps, so with unchanged
        /// filters both produce the same rows in the same order.
        /// </summary>
        string GetTestingDataQueryFilter()
        {
            string waveCode = "";
            // SelectedValue is null until the combo is bound and has a selection, so the filter
            // falls back to an empty value then.
            if (comboWaveformRecord.SelectedValue != null)
                waveCode = comboWaveformRecord.SelectedValue.ToString();

            string amplitudeOrLead = "";
            if (this.comboAmplitude.SelectedValue != null)
                amplitudeOrLead = this.comboAmplitude.SelectedValue.ToString();

            string testingSignalType = ""; // digital , analog
            // Only one radio is checked at a time, so this ends as Digital or Analog.
            if (this.radioDigital.Checked)
                testingSignalType = "Digital";
            if (this.radioAnalog.Checked)
                testingSignalType = "Analog";

            string analogRecordLine = "";
            // In Digital mode onDigitalMouseDown has reset this combo to All, so the record line
            // passed is normally empty.
            if (this.comboAnalogRecordLine.SelectedValue != null)
                analogRecordLine = this.comboAnalogRecordLine.SelectedValue.ToString();

            string sqlstr = "";
            // Selects between the two search methods, which receive the same four filter values in
            // the same order.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName)
            {
                case "aid01_test":
                    sqlstr = db_aid01_test.test_search(waveCode, amplitudeOrLead, testingSignalType, analogRecordLine);
                    break;

                case "aid01_test_transformation":
                    sqlstr = db_aid01_test_transformation.test_search(waveCode, amplitudeOrLead, testingSignalType, analogRecordLine);
                    break;
            }

            return sqlstr;
        }

        // Load Data
        int LoadGridViewData()
        {
            // Rebinding raises DataBindingComplete, so every load also rewrites the row headers
            // and recolours the cells through RunDataBindingCompleteEvent.
            DataView testing_data_dv = DBfunc.db_getDV(GetTestingDataQueryFilter());
            this.dataGridView1.DataSource = testing_data_dv;

            // The row count lets timer1_Tick tell whether a pending reload found any data.
            return testing_data_dv.Count;
        }

        // Save Data
        private void SaveGridViewData(bool if_show_message)
        {
            // Build the SQLs.
            System.Collections.ArrayList SQLarrays = new System.Collections.ArrayList();
            // Receives the validation texts from the builder for the current layout. The builder
            // has already removed repeated texts.
            StringBuilder return_message = new StringBuilder();

            // The grid layout decides how cells map to the two tables. Both builders write
            // aid01_test and aid01_test_transformation, so the two tables are kept in step.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName)
            {
                case "aid01_test":
                    return_message = DoSaveDataGridTest(ref SQLarrays);
                    break;

                case "aid01_test_transformation":
                    return_message = DoSaveDataGridTestTransformation(ref SQLarrays);
                    break;
            }

            // Save.
            string[] SQLstr = (string[])SQLarrays.ToArray(typeof(string));
            // All statements for all visible rows go in one call. With if_show_message false, a
            // success stays silent but a failure is still shown.
            string SQLstr_return = DBfunc.DB_doCommandS(SQLstr);
            if (SQLstr_return == "")
            {
                if (if_show_message)
                {
                    // A validation text takes the place of "Data Saved!". The cells it refers to
                    // have already been saved blank.
                    if (return_message.ToString() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Data Saved!", general.ToolName,
                                                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(return_message.ToString());
                    }
                }
            }
            else
            {
                // Shown on failure whatever if_show_message is, so silent saves still report
                // database errors.
                System.Windows.Forms.MessageBox.Show("update fail=" + SQLstr_return);
            }
        }

        /// <summary>
        /// Builds the statements that save the aid01_test layout, where each grid row is one wave
        /// code, record line and amplitude and each cell is a lead. For every row it adds twelve
        /// transformation updates, one per lead, then one aid01_test update with all twelve leads:
        /// thirteen statements per row. Each transformation statement names the lead (strField,
        /// such as lead05v) in the fourth argument, the position that the other layout's save fills
        /// with a row's lead code, and puts the cell value into the slot of the row's amplitude.
        /// </summary>
        private StringBuilder DoSaveDataGridTest(ref System.Collections.ArrayList SQLarrays)
        {
            string sqlstr = "";
            // These placeholders stay the same for every statement. The lead slots are reset
            // before each statement anyway.
            string in_aid = general.eJetMicro_SystemVariable_null_string();
            string in_amplitude_type_name = general.eJetMicro_SystemVariable_null_string();
            string in_sequence = general.eJetMicro_SystemVariable_null_string();
            string in_lead_type_name = general.eJetMicro_SystemVariable_null_string();
            string in_lead01v = general.eJetMicro_SystemVariable_null_string();
            string in_lead02v = general.eJetMicro_SystemVariable_null_string();
            string in_lead03v = general.eJetMicro_SystemVariable_null_string();
            string in_lead04v = general.eJetMicro_SystemVariable_null_string();
            string in_lead05v = general.eJetMicro_SystemVariable_null_string();
            string in_lead06v = general.eJetMicro_SystemVariable_null_string();
            string in_lead07v = general.eJetMicro_SystemVariable_null_string();
            string in_lead08v = general.eJetMicro_SystemVariable_null_string();
            string in_lead09v = general.eJetMicro_SystemVariable_null_string();
            string in_lead10v = general.eJetMicro_SystemVariable_null_string();
            string in_lead11v = general.eJetMicro_SystemVariable_null_string();
            string validValue = "";
            // Shared by all rows and cells, so it ends up holding each distinct validation text
            // once for the whole save.
            StringBuilder return_message = new StringBuilder();
            // Covers every grid row currently bound, so only the rows matching the current filters
            // are saved.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // The row keys come from the hidden key columns. In this layout, amplitude_code
                // holds values such as P1_amplitude.
                string wave_code = this.dataGridView1["wave_code", i].Value.ToString();
                string record_line = this.dataGridView1["record_line", i].Value.ToString();
                string amplitude_code = this.dataGridView1["amplitude_code", i].Value.ToString();
                string strField = "";

                // save lead01v
                string lead01 = this.dataGridView1["lead01v", i].Value.ToString();

                // error_message.ui_saved_message returns non-empty text for a value it rejects.
                // The cell is then saved blank, and the text is added only if IndexOf does not
                // already find it in the collected messages.
                validValue = error_message.ui_saved_message(lead01);
                if (validValue != "")
                {
                    lead01 = "";
                    // IndexOf tests whether the text is contained anywhere, so a message that is
                    // part of text already collected is skipped as well.
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 1. The lead names used here match the
                // lead_code values that the other layout shows in its amplitude_code column.
                strField = "lead01v";
                // Every slot is reset, so a value from the previous block cannot leak into this
                // statement.
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // The eleven slots follow the P1 to T column order, so the row's amplitude picks
                // the slot: an R_amplitude row puts the lead 1 value into the fourth slot. An
                // amplitude code outside these eleven leaves every slot at the null_string value.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead01;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead01;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead01;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead01;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead01;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead01;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead01;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead01;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead01;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead01;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead01;

                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead02v
                string lead02 = this.dataGridView1["lead02v", i].Value.ToString();

                validValue = error_message.ui_saved_message(lead02);
                // Rejected values from every cell and row go into the same StringBuilder, so the
                // final text lists each distinct message once for the whole save.
                if (validValue != "")
                {
                    // The blank replaces the rejected text both in this statement and in the final
                    // aid01_test update of this row, because both use the variable lead02.
                    lead02 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 2. For a J_amplitude grid row the lead 2
                // value goes into the sixth slot, the J_amplitude column.
                strField = "lead02v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // The same eleven tests, now placing lead 2. Each statement carries at most one
                // real value, so the other amplitude columns of that transformation row receive
                // the null_string value.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead02;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead02;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead02;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead02;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead02;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead02;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead02;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead02;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead02;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead02;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead02;

                // One statement is added per lead cell even when the value has not changed. For
                // example, a grid of 6 rows adds 6 × 12 = 72 transformation updates plus 6
                // aid01_test updates.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead03v
                string lead03 = this.dataGridView1["lead03v", i].Value.ToString();

                // Checked before the slot is chosen, so a rejected lead 3 value reaches the
                // transformation table as an empty string, not as the rejected text.
                validValue = error_message.ui_saved_message(lead03);
                if (validValue != "")
                {
                    lead03 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 3. An ST20_amplitude grid row puts the
                // value into the seventh slot.
                strField = "lead03v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Only the slot of the row's own amplitude changes from the null_string value. The
                // other ten stay at it.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead03;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead03;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead03;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead03;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead03;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead03;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead03;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead03;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead03;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead03;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead03;

                // Queued after the lead 2 statement. The order of statements within a row follows
                // the lead order 1 to 12.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead04v
                string lead04 = this.dataGridView1["lead04v", i].Value.ToString();

                // The same rejection test as for the other leads. Repeated messages from this cell
                // are dropped by the IndexOf test below.
                validValue = error_message.ui_saved_message(lead04);
                if (validValue != "")
                {
                    lead04 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 4. An ST40_amplitude grid row puts the
                // value into the eighth slot.
                strField = "lead04v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // The slots are reset above, so the value placed here is the only non-null_string
                // value in this statement.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead04;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead04;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead04;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead04;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead04;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead04;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead04;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead04;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead04;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead04;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead04;

                // A row's transformation statements are added before its aid01_test statement, and
                // the statements for all rows share one batch run by SaveGridViewData.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead05v
                string lead05 = this.dataGridView1["lead05v", i].Value.ToString();

                // A rejected lead 5 value turns into an empty string before the slot is chosen.
                validValue = error_message.ui_saved_message(lead05);
                if (validValue != "")
                {
                    lead05 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 5. An ST60_amplitude grid row puts the
                // value into the ninth slot.
                strField = "lead05v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // The eleven conditions test different codes, so at most one slot receives the
                // value.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead05;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead05;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead05;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead05;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead05;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead05;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead05;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead05;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead05;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead05;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead05;

                // The same placeholders for aid, lead_type_name and sequence as every other
                // transformation statement in this method.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead06v
                string lead06 = this.dataGridView1["lead06v", i].Value.ToString();

                // Runs for lead 6 just as for the earlier leads, and adds to the one collection of
                // messages.
                validValue = error_message.ui_saved_message(lead06);
                if (validValue != "")
                {
                    lead06 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 6. An ST80_amplitude grid row puts the
                // value into the tenth slot.
                strField = "lead06v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for lead 6, driven only by the amplitude code of the row, not by
                // which lead is being saved.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead06;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead06;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead06;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead06;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead06;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead06;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead06;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead06;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead06;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead06;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead06;

                // Each statement is only a string at this point; nothing reaches the database
                // until the batch runs.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead07v
                string lead07 = this.dataGridView1["lead07v", i].Value.ToString();

                // Validation for lead 7, the V1 column in this layout's headers.
                validValue = error_message.ui_saved_message(lead07);
                if (validValue != "")
                {
                    lead07 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 7. A T_amplitude grid row puts the value
                // into the eleventh and last slot.
                strField = "lead07v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for lead 7. A row whose amplitude code is none of the eleven sends a
                // statement with every slot at the null_string value.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead07;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead07;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead07;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead07;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead07;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead07;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead07;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead07;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead07;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead07;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead07;

                // Lead 7 done; five lead blocks follow in the same pattern.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead08v
                string lead08 = this.dataGridView1["lead08v", i].Value.ToString();

                // Validation for lead 8. A blank result still produces a statement, carrying an
                // empty string in the chosen slot.
                validValue = error_message.ui_saved_message(lead08);
                if (validValue != "")
                {
                    lead08 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 8. A P1_amplitude grid row puts the value
                // into the first slot.
                strField = "lead08v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for lead 8, tested against the same eleven amplitude codes in P1 to
                // T order.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead08;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead08;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead08;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead08;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead08;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead08;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead08;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead08;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead08;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead08;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead08;

                // The lead 8 statement, queued in lead order.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead09v
                string lead09 = this.dataGridView1["lead09v", i].Value.ToString();

                // Validation for lead 9, the V3 column in this layout's headers.
                validValue = error_message.ui_saved_message(lead09);
                if (validValue != "")
                {
                    lead09 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 9. A P2_amplitude grid row puts the value
                // into the second slot.
                strField = "lead09v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for lead 9, from the row's amplitude code read once at the top of
                // the loop.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead09;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead09;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead09;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead09;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead09;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead09;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead09;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead09;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead09;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead09;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead09;

                // The lead 9 statement. The wave code and record line are the same for all twelve
                // statements of the row.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead10v
                string lead10 = this.dataGridView1["lead10v", i].Value.ToString();

                // Validation for lead 10, whose column name needs no zero padding.
                validValue = error_message.ui_saved_message(lead10);
                if (validValue != "")
                {
                    lead10 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 10. A Q_amplitude grid row puts the value
                // into the third slot.
                strField = "lead10v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for lead 10.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead10;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead10;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead10;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead10;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead10;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead10;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead10;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead10;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead10;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead10;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead10;

                // The lead 10 statement, added before those for leads 11 and 12.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead11v
                string lead11 = this.dataGridView1["lead11v", i].Value.ToString();

                // Validation for lead 11, the V5 column.
                validValue = error_message.ui_saved_message(lead11);
                if (validValue != "")
                {
                    lead11 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 11. An R_amplitude grid row puts the value
                // into the fourth slot.
                strField = "lead11v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for lead 11.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead11;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead11;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead11;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead11;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead11;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead11;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead11;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead11;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead11;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead11;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead11;

                // The lead 11 statement. After lead 12 the row's aid01_test statement follows.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead12v
                string lead12 = this.dataGridView1["lead12v", i].Value.ToString();

                // Validation for lead 12. Its column is visible only in this layout.
                validValue = error_message.ui_saved_message(lead12);
                if (validValue != "")
                {
                    lead12 = "";
                    if (return_message.ToString().IndexOf(validValue) == -1)
                    {
                        return_message.Append(validValue);
                    }
                }

                // Names the transformation row for lead 12, so that lead's amplitudes are written
                // even though the other layout hides the lead12v column.
                strField = "lead12v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for lead 12, following the same P1 to T positions.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = lead12;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = lead12;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = lead12;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = lead12;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = lead12;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = lead12;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = lead12;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = lead12;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = lead12;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = lead12;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = lead12;

                // The twelfth and last transformation statement of this row.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // aid01_test数据.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, amplitude_code, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                // Writes the whole aid01_test row with all twelve lead values, rejected ones
                // already blanked, keyed by wave code, record line and amplitude code. It is
                // queued after the twelve transformation statements.
                SQLarrays.Add(sqlstr);
            }
            // The statements went into the caller's list, so only the messages are returned.
            return return_message;
        }

        /// <summary>
        /// Builds the statements that save the transformation layout, where each grid row is one
        /// wave code, record line and lead and each cell is an amplitude. For every row it adds
        /// eleven aid01_test updates, one per amplitude, then one transformation update with all
        /// eleven amplitudes: twelve statements per row. Each aid01_test statement names the
        /// amplitude (strField, such as Q_amplitude) and puts the cell value into the slot of the
        /// row's lead. The hidden lead12v cell is never read.
        /// </summary>
        private StringBuilder DoSaveDataGridTestTransformation(ref System.Collections.ArrayList SQLarrays)
        {
            string sqlstr = "";
            string in_aid = general.eJetMicro_SystemVariable_null_string();
            string in_amplitude_type_name = general.eJetMicro_SystemVariable_null_string();
            string in_sequence = general.eJetMicro_SystemVariable_null_string();
            string in_lead_type_name = general.eJetMicro_SystemVariable_null_string();
            string in_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_R_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_S_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_J_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_T_amplitude = general.eJetMicro_SystemVariable_null_string();
            string return_message_string = "";
            // Shared by all rows, so each distinct validation message appears once in the text
            // returned.
            StringBuilder return_message = new StringBuilder();

            // Twelve lead slots, because aid01_test carries leads 1 to 12. They are reset before
            // each statement.
            string lead01 = general.eJetMicro_SystemVariable_null_string();
            string lead02 = general.eJetMicro_SystemVariable_null_string();
            string lead03 = general.eJetMicro_SystemVariable_null_string();
            string lead04 = general.eJetMicro_SystemVariable_null_string();
            string lead05 = general.eJetMicro_SystemVariable_null_string();
            string lead06 = general.eJetMicro_SystemVariable_null_string();
            string lead07 = general.eJetMicro_SystemVariable_null_string();
            string lead08 = general.eJetMicro_SystemVariable_null_string();
            string lead09 = general.eJetMicro_SystemVariable_null_string();
            string lead10 = general.eJetMicro_SystemVariable_null_string();
            string lead11 = general.eJetMicro_SystemVariable_null_string();
            string lead12 = general.eJetMicro_SystemVariable_null_string();

            // Only the rows currently bound are saved, which are the rows matching the current
            // filters.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                string wave_code = this.dataGridView1["wave_code", i].Value.ToString();
                string record_line = this.dataGridView1["record_line", i].Value.ToString();
                // In this layout the amplitude_code column is bound to lead_code, so this holds a
                // lead code such as lead07v.
                string amplitude_code = this.dataGridView1["amplitude_code", i].Value.ToString();
                string strField = "";

                // save lead01v
                in_P1_amplitude = this.dataGridView1["lead01v", i].Value.ToString();

                // A value that error_message.ui_saved_message rejects is saved as an empty string,
                // and its message is added once.
                return_message_string = error_message.ui_saved_message(in_P1_amplitude);
                if (return_message_string != "")
                {
                    in_P1_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the P1 amplitude. The amplitude names used here
                // match the amplitude_code values that the other layout shows.
                strField = "P1_amplitude";

                // Every lead slot is reset, so a value from the previous block cannot leak into
                // this statement.
                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // The twelve slots follow lead order, so the row's lead code picks the slot: a
                // lead07v row puts its P1 value into the seventh slot. A code outside lead01v to
                // lead12v leaves every slot at the null_string value.
                if (amplitude_code == "lead01v")
                    lead01 = in_P1_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_P1_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_P1_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_P1_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_P1_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_P1_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_P1_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_P1_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_P1_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_P1_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_P1_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_P1_amplitude;

                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead02v
                in_P2_amplitude = this.dataGridView1["lead02v", i].Value.ToString();

                // Validation for the P2 cell. Its message is added only if the collected text does
                // not already contain it.
                return_message_string = error_message.ui_saved_message(in_P2_amplitude);
                if (return_message_string != "")
                {
                    in_P2_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the P2 amplitude.
                strField = "P2_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // A lead10v row puts its P2 value into the tenth slot; every other slot stays at
                // the null_string value.
                if (amplitude_code == "lead01v")
                    lead01 = in_P2_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_P2_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_P2_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_P2_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_P2_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_P2_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_P2_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_P2_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_P2_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_P2_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_P2_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_P2_amplitude;

                // The P2 statement, queued after P1 in column order.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead03v
                in_Q_amplitude = this.dataGridView1["lead03v", i].Value.ToString();

                // Validation for the Q cell. A rejected value reaches aid01_test as an empty
                // string.
                return_message_string = error_message.ui_saved_message(in_Q_amplitude);
                if (return_message_string != "")
                {
                    in_Q_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the Q amplitude.
                strField = "Q_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Only one of the twelve conditions can match, because the lead codes differ.
                if (amplitude_code == "lead01v")
                    lead01 = in_Q_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_Q_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_Q_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_Q_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_Q_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_Q_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_Q_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_Q_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_Q_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_Q_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_Q_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_Q_amplitude;

                // The Q statement. The wave code and record line are the same for all eleven
                // statements of the row.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead04v
                in_R_amplitude = this.dataGridView1["lead04v", i].Value.ToString();

                // Validation for the R cell, as for the earlier columns.
                return_message_string = error_message.ui_saved_message(in_R_amplitude);
                if (return_message_string != "")
                {
                    in_R_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the R amplitude.
                strField = "R_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // A lead12v row puts its R value into the twelfth slot, the only slot with no
                // matching column in this layout.
                if (amplitude_code == "lead01v")
                    lead01 = in_R_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_R_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_R_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_R_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_R_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_R_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_R_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_R_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_R_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_R_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_R_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_R_amplitude;

                // The R statement, fourth in the row.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead05v
                in_S_amplitude = this.dataGridView1["lead05v", i].Value.ToString();

                // Validation for the S cell.
                return_message_string = error_message.ui_saved_message(in_S_amplitude);
                if (return_message_string != "")
                {
                    in_S_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the S amplitude.
                strField = "S_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for S, from the lead code read at the top of the loop.
                if (amplitude_code == "lead01v")
                    lead01 = in_S_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_S_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_S_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_S_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_S_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_S_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_S_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_S_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_S_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_S_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_S_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_S_amplitude;

                // The S statement.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead06v
                in_J_amplitude = this.dataGridView1["lead06v", i].Value.ToString();

                // Validation for the J cell.
                return_message_string = error_message.ui_saved_message(in_J_amplitude);
                if (return_message_string != "")
                {
                    in_J_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the J amplitude.
                strField = "J_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // A lead01v row puts its J value into the first slot.
                if (amplitude_code == "lead01v")
                    lead01 = in_J_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_J_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_J_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_J_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_J_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_J_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_J_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_J_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_J_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_J_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_J_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_J_amplitude;

                // The J statement, sixth of the eleven.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead07v
                in_ST20_amplitude = this.dataGridView1["lead07v", i].Value.ToString();

                // Validation for the ST20 cell, which sits in the lead07v grid column in this
                // layout.
                return_message_string = error_message.ui_saved_message(in_ST20_amplitude);
                if (return_message_string != "")
                {
                    in_ST20_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the ST20 amplitude.
                strField = "ST20_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for ST20.
                if (amplitude_code == "lead01v")
                    lead01 = in_ST20_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_ST20_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_ST20_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_ST20_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_ST20_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_ST20_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_ST20_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_ST20_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_ST20_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_ST20_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_ST20_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_ST20_amplitude;

                // The ST20 statement.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead08v
                in_ST40_amplitude = this.dataGridView1["lead08v", i].Value.ToString();

                // Validation for the ST40 cell.
                return_message_string = error_message.ui_saved_message(in_ST40_amplitude);
                if (return_message_string != "")
                {
                    in_ST40_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the ST40 amplitude.
                strField = "ST40_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // A lead05v row puts its ST40 value into the fifth slot.
                if (amplitude_code == "lead01v")
                    lead01 = in_ST40_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_ST40_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_ST40_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_ST40_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_ST40_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_ST40_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_ST40_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_ST40_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_ST40_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_ST40_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_ST40_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_ST40_amplitude;

                // The ST40 statement.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead09v
                in_ST60_amplitude = this.dataGridView1["lead09v", i].Value.ToString();

                // Validation for the ST60 cell.
                return_message_string = error_message.ui_saved_message(in_ST60_amplitude);
                if (return_message_string != "")
                {
                    in_ST60_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the ST60 amplitude.
                strField = "ST60_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for ST60.
                if (amplitude_code == "lead01v")
                    lead01 = in_ST60_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_ST60_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_ST60_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_ST60_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_ST60_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_ST60_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_ST60_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_ST60_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_ST60_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_ST60_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_ST60_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_ST60_amplitude;

                // The ST60 statement.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead10v
                in_ST80_amplitude = this.dataGridView1["lead10v", i].Value.ToString();

                // Validation for the ST80 cell.
                return_message_string = error_message.ui_saved_message(in_ST80_amplitude);
                if (return_message_string != "")
                {
                    in_ST80_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the ST80 amplitude.
                strField = "ST80_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // A lead02v row puts its ST80 value into the second slot.
                if (amplitude_code == "lead01v")
                    lead01 = in_ST80_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_ST80_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_ST80_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_ST80_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_ST80_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_ST80_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_ST80_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_ST80_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_ST80_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_ST80_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_ST80_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_ST80_amplitude;

                // The ST80 statement, tenth of the eleven.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead11v
                in_T_amplitude = this.dataGridView1["lead11v", i].Value.ToString();

                // Validation for the T cell, the last amplitude column.
                return_message_string = error_message.ui_saved_message(in_T_amplitude);
                if (return_message_string != "")
                {
                    in_T_amplitude = "";
                    if (return_message.ToString().IndexOf(return_message_string) == -1)
                    {
                        return_message.Append(return_message_string);
                    }
                }

                // Names the aid01_test row for the T amplitude.
                strField = "T_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for T.
                if (amplitude_code == "lead01v")
                    lead01 = in_T_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_T_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_T_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_T_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_T_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_T_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_T_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_T_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_T_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_T_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_T_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_T_amplitude;

                // The last aid01_test statement for this row.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // Writes the whole transformation row with all eleven amplitudes, rejected ones
                // already blanked, keyed by wave code, record line and lead code. It is queued
                // after the row's eleven aid01_test statements.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, amplitude_code, in_lead_type_name,
                    in_P1_amplitude, in_P2_amplitude, in_Q_amplitude, in_R_amplitude, in_S_amplitude, in_J_amplitude, in_ST20_amplitude, in_ST40_amplitude, in_ST60_amplitude,
                    in_ST80_amplitude, in_T_amplitude, in_sequence);
                SQLarrays.Add(sqlstr);
            }

            return return_message;
        }

        // Clear Data
        private void ClearGridViewData()
        {
            // Asks the user first. Only Yes goes ahead, and the question refers to the rows
            // currently displayed.
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Confirm To Clear Current Displaying Data?", general.ToolName,
                                                                                        System.Windows.Forms.MessageBoxButtons.YesNo);

            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // Like the save path, the statements for both tables are collected first and then run
            // together.
            System.Collections.ArrayList SQLarrays = new System.Collections.ArrayList();

            // The layout decides how the blanks are spread across the two tables, just as in
            // SaveGridViewData.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName)
            {
                case "aid01_test":
                    DoClearGridViewDataTest(ref SQLarrays);
                    break;

                case "aid01_test_transformation":
                    DoClearGridViewDataTestTransformation(ref SQLarrays);
                    break;
            }

            string[] SQLstr = (string[])SQLarrays.ToArray(typeof(string));
            // One batch for every visible row. On failure nothing is shown and the grid is not
            // reloaded.
            string SQLstr_return = DBfunc.DB_doCommandS(SQLstr);
            if (SQLstr_return == "")
            {
                // Reloading rebinds the grid, so the cleared cells show as empty and are coloured
                // light blue.
                this.LoadGridViewData();
                System.Windows.Forms.MessageBox.Show("Data Clear!", general.ToolName,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Blanks the visible rows of the aid01_test layout in both tables. The statements follow
        /// DoSaveDataGridTest, but each carries an empty string instead of the cell value: for
        /// every row, twelve transformation updates put "" into the slot of the row's amplitude,
        /// then one aid01_test update blanks all twelve leads. Grid values are never read, so
        /// nothing is validated.
        /// </summary>
        private void DoClearGridViewDataTest(ref System.Collections.ArrayList SQLarrays)
        {
            string sqlstr = "";
            string in_aid = general.eJetMicro_SystemVariable_null_string();
            string in_amplitude_type_name = general.eJetMicro_SystemVariable_null_string();
            string in_sequence = general.eJetMicro_SystemVariable_null_string();
            string in_lead_type_name = general.eJetMicro_SystemVariable_null_string();
            string in_lead01v = general.eJetMicro_SystemVariable_null_string();
            string in_lead02v = general.eJetMicro_SystemVariable_null_string();
            string in_lead03v = general.eJetMicro_SystemVariable_null_string();
            string in_lead04v = general.eJetMicro_SystemVariable_null_string();
            string in_lead05v = general.eJetMicro_SystemVariable_null_string();
            string in_lead06v = general.eJetMicro_SystemVariable_null_string();
            string in_lead07v = general.eJetMicro_SystemVariable_null_string();
            string in_lead08v = general.eJetMicro_SystemVariable_null_string();
            string in_lead09v = general.eJetMicro_SystemVariable_null_string();
            string in_lead10v = general.eJetMicro_SystemVariable_null_string();
            string in_lead11v = general.eJetMicro_SystemVariable_null_string();
            // Declared once outside the loop and set again before each statement.
            string strField = "";

            // Only rows currently bound are cleared. Rows outside the current filters keep their
            // values.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // Only the key columns are read from the grid. The cell values themselves play no
                // part in a clear.
                string wave_code = this.dataGridView1["wave_code", i].Value.ToString();
                string record_line = this.dataGridView1["record_line", i].Value.ToString();
                string amplitude_code = this.dataGridView1["amplitude_code", i].Value.ToString();
                // The empty string written into the chosen slot. Each block below sets it again to
                // "".
                string value = "";

                // save lead01v
                strField = "lead01v";
                // Resets the slots, so only the slot chosen below carries the empty string.
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // The slot follows the row's amplitude in P1 to T order, as in the save. For
                // example, a J_amplitude row gets "" in the sixth slot of the lead01v
                // transformation row.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The blank for lead 1, keyed like the save statement for the same cell.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead02v
                value = "";
                // Names the transformation row for lead 2.
                strField = "lead02v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 2 blank; a Q_amplitude row gets "" in the third slot.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 2 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead03v
                value = "";
                // Names the transformation row for lead 3.
                strField = "lead03v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 3 blank.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 3 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead04v
                value = "";
                // Names the transformation row for lead 4.
                strField = "lead04v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 4 blank; an ST80_amplitude row gets "" in the tenth
                // slot.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 4 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead05v
                value = "";
                // Names the transformation row for lead 5.
                strField = "lead05v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 5 blank.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 5 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead06v
                value = "";
                // Names the transformation row for lead 6.
                strField = "lead06v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 6 blank; a P1_amplitude row gets "" in the first slot.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 6 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead07v
                value = "";
                // Names the transformation row for lead 7.
                strField = "lead07v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 7 blank.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 7 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead08v
                value = "";
                // Names the transformation row for lead 8.
                strField = "lead08v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 8 blank; a T_amplitude row gets "" in the eleventh
                // slot.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 8 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead09v
                value = "";
                // Names the transformation row for lead 9.
                strField = "lead09v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 9 blank.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 9 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead10v
                value = "";
                // Names the transformation row for lead 10.
                strField = "lead10v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 10 blank.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 10 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead11v
                value = "";
                // Names the transformation row for lead 11.
                strField = "lead11v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 11 blank.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 11 blank.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead12v
                value = "";
                // Names the transformation row for lead 12, so that lead is cleared on the
                // transformation side as well.
                strField = "lead12v";
                in_lead01v = general.eJetMicro_SystemVariable_null_string();
                in_lead02v = general.eJetMicro_SystemVariable_null_string();
                in_lead03v = general.eJetMicro_SystemVariable_null_string();
                in_lead04v = general.eJetMicro_SystemVariable_null_string();
                in_lead05v = general.eJetMicro_SystemVariable_null_string();
                in_lead06v = general.eJetMicro_SystemVariable_null_string();
                in_lead07v = general.eJetMicro_SystemVariable_null_string();
                in_lead08v = general.eJetMicro_SystemVariable_null_string();
                in_lead09v = general.eJetMicro_SystemVariable_null_string();
                in_lead10v = general.eJetMicro_SystemVariable_null_string();
                in_lead11v = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the lead 12 blank.
                if (amplitude_code == "P1_amplitude")
                    in_lead01v = value;
                if (amplitude_code == "P2_amplitude")
                    in_lead02v = value;
                if (amplitude_code == "Q_amplitude")
                    in_lead03v = value;
                if (amplitude_code == "R_amplitude")
                    in_lead04v = value;
                if (amplitude_code == "S_amplitude")
                    in_lead05v = value;
                if (amplitude_code == "J_amplitude")
                    in_lead06v = value;
                if (amplitude_code == "ST20_amplitude")
                    in_lead07v = value;
                if (amplitude_code == "ST40_amplitude")
                    in_lead08v = value;
                if (amplitude_code == "ST60_amplitude")
                    in_lead09v = value;
                if (amplitude_code == "ST80_amplitude")
                    in_lead10v = value;
                if (amplitude_code == "T_amplitude")
                    in_lead11v = value;

                // The lead 12 blank, the last transformation statement of the row.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, strField, in_lead_type_name,
                    in_lead01v, in_lead02v, in_lead03v, in_lead04v, in_lead05v, in_lead06v, in_lead07v, in_lead08v, in_lead09v,
                    in_lead10v, in_lead11v, in_sequence);
                SQLarrays.Add(sqlstr);

                // aid01_test数据.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, amplitude_code, in_amplitude_type_name,
                    value, value, value, value, value, value, value, value, value,
                    value, value, value, in_sequence);
                // Blanks all twelve leads of the aid01_test row: the same empty string is passed
                // for every lead argument, keyed by wave code, record line and amplitude code.
                SQLarrays.Add(sqlstr);
            }
        }

        /// <summary>
        /// Blanks the visible rows of the transformation layout in both tables, following
        /// DoSaveDataGridTestTransformation with empty strings in place of cell values. For every
        /// row, eleven aid01_test updates put "" into the slot of the row's lead, then one
        /// transformation update blanks all eleven amplitudes. No cell value is read or validated.
        /// </summary>
        private void DoClearGridViewDataTestTransformation(ref System.Collections.ArrayList SQLarrays)
        {
            string sqlstr = "";
            string in_aid = general.eJetMicro_SystemVariable_null_string();
            string in_amplitude_type_name = general.eJetMicro_SystemVariable_null_string();
            string in_sequence = general.eJetMicro_SystemVariable_null_string();
            string in_lead_type_name = general.eJetMicro_SystemVariable_null_string();
            string in_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_R_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_S_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_J_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
            string in_T_amplitude = general.eJetMicro_SystemVariable_null_string();
            // Holds the row's lead code, because amplitude_code is bound to lead_code in this
            // layout.
            string amplitude_code = "";

            string lead01 = general.eJetMicro_SystemVariable_null_string();
            string lead02 = general.eJetMicro_SystemVariable_null_string();
            string lead03 = general.eJetMicro_SystemVariable_null_string();
            string lead04 = general.eJetMicro_SystemVariable_null_string();
            string lead05 = general.eJetMicro_SystemVariable_null_string();
            string lead06 = general.eJetMicro_SystemVariable_null_string();
            string lead07 = general.eJetMicro_SystemVariable_null_string();
            string lead08 = general.eJetMicro_SystemVariable_null_string();
            string lead09 = general.eJetMicro_SystemVariable_null_string();
            string lead10 = general.eJetMicro_SystemVariable_null_string();
            string lead11 = general.eJetMicro_SystemVariable_null_string();
            string lead12 = general.eJetMicro_SystemVariable_null_string();

            // Only rows currently bound are cleared; other wave codes, leads or record lines keep
            // their values.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                string wave_code = this.dataGridView1["wave_code", i].Value.ToString();
                string record_line = this.dataGridView1["record_line", i].Value.ToString();
                // For example, "lead04v" here sends each blank below to the fourth lead slot of
                // aid01_test.
                amplitude_code = this.dataGridView1["amplitude_code", i].Value.ToString();
                string strField = "";

                // save lead01v
                in_P1_amplitude = "";
                // Names the aid01_test row for the P1 amplitude.
                strField = "P1_amplitude";

                // Every slot is reset, so only the slot of the row's lead carries the empty
                // string.
                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // A lead09v row gets "" in the ninth slot. A code outside lead01v to lead12v
                // produces a statement with no empty string at all.
                if (amplitude_code == "lead01v")
                    lead01 = in_P1_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_P1_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_P1_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_P1_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_P1_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_P1_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_P1_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_P1_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_P1_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_P1_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_P1_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_P1_amplitude;

                // The P1 blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead02v
                in_P2_amplitude = "";
                // Names the aid01_test row for the P2 amplitude.
                strField = "P2_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the P2 blank.
                if (amplitude_code == "lead01v")
                    lead01 = in_P2_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_P2_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_P2_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_P2_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_P2_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_P2_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_P2_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_P2_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_P2_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_P2_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_P2_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_P2_amplitude;

                // The P2 blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead03v
                in_Q_amplitude = "";
                // Names the aid01_test row for the Q amplitude.
                strField = "Q_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the Q blank; a lead11v row gets "" in the eleventh slot.
                if (amplitude_code == "lead01v")
                    lead01 = in_Q_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_Q_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_Q_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_Q_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_Q_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_Q_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_Q_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_Q_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_Q_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_Q_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_Q_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_Q_amplitude;

                // The Q blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead04v
                in_R_amplitude = "";
                // Names the aid01_test row for the R amplitude.
                strField = "R_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the R blank.
                if (amplitude_code == "lead01v")
                    lead01 = in_R_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_R_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_R_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_R_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_R_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_R_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_R_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_R_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_R_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_R_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_R_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_R_amplitude;

                // The R blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead05v
                in_S_amplitude = "";
                // Names the aid01_test row for the S amplitude.
                strField = "S_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the S blank; a lead06v row gets "" in the sixth slot.
                if (amplitude_code == "lead01v")
                    lead01 = in_S_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_S_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_S_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_S_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_S_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_S_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_S_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_S_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_S_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_S_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_S_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_S_amplitude;

                // The S blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead06v
                in_J_amplitude = "";
                // Names the aid01_test row for the J amplitude.
                strField = "J_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the J blank.
                if (amplitude_code == "lead01v")
                    lead01 = in_J_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_J_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_J_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_J_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_J_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_J_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_J_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_J_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_J_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_J_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_J_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_J_amplitude;

                // The J blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead07v
                in_ST20_amplitude = "";
                // Names the aid01_test row for the ST20 amplitude.
                strField = "ST20_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the ST20 blank; a lead12v row gets "" in the twelfth slot.
                if (amplitude_code == "lead01v")
                    lead01 = in_ST20_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_ST20_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_ST20_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_ST20_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_ST20_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_ST20_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_ST20_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_ST20_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_ST20_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_ST20_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_ST20_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_ST20_amplitude;

                // The ST20 blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead08v
                in_ST40_amplitude = "";
                // Names the aid01_test row for the ST40 amplitude.
                strField = "ST40_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the ST40 blank.
                if (amplitude_code == "lead01v")
                    lead01 = in_ST40_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_ST40_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_ST40_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_ST40_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_ST40_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_ST40_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_ST40_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_ST40_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_ST40_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_ST40_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_ST40_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_ST40_amplitude;

                // The ST40 blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead09v
                in_ST60_amplitude = "";
                // Names the aid01_test row for the ST60 amplitude.
                strField = "ST60_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the ST60 blank.
                if (amplitude_code == "lead01v")
                    lead01 = in_ST60_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_ST60_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_ST60_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_ST60_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_ST60_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_ST60_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_ST60_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_ST60_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_ST60_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_ST60_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_ST60_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_ST60_amplitude;

                // The ST60 blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead10v
                in_ST80_amplitude = "";
                // Names the aid01_test row for the ST80 amplitude.
                strField = "ST80_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the ST80 blank.
                if (amplitude_code == "lead01v")
                    lead01 = in_ST80_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_ST80_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_ST80_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_ST80_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_ST80_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_ST80_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_ST80_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_ST80_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_ST80_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_ST80_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_ST80_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_ST80_amplitude;

                // The ST80 blank.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // save lead11v
                in_T_amplitude = "";
                // Names the aid01_test row for the T amplitude.
                strField = "T_amplitude";

                lead01 = general.eJetMicro_SystemVariable_null_string();
                lead02 = general.eJetMicro_SystemVariable_null_string();
                lead03 = general.eJetMicro_SystemVariable_null_string();
                lead04 = general.eJetMicro_SystemVariable_null_string();
                lead05 = general.eJetMicro_SystemVariable_null_string();
                lead06 = general.eJetMicro_SystemVariable_null_string();
                lead07 = general.eJetMicro_SystemVariable_null_string();
                lead08 = general.eJetMicro_SystemVariable_null_string();
                lead09 = general.eJetMicro_SystemVariable_null_string();
                lead10 = general.eJetMicro_SystemVariable_null_string();
                lead11 = general.eJetMicro_SystemVariable_null_string();
                lead12 = general.eJetMicro_SystemVariable_null_string();

                // Slot choice for the T blank.
                if (amplitude_code == "lead01v")
                    lead01 = in_T_amplitude;
                if (amplitude_code == "lead02v")
                    lead02 = in_T_amplitude;
                if (amplitude_code == "lead03v")
                    lead03 = in_T_amplitude;
                if (amplitude_code == "lead04v")
                    lead04 = in_T_amplitude;
                if (amplitude_code == "lead05v")
                    lead05 = in_T_amplitude;
                if (amplitude_code == "lead06v")
                    lead06 = in_T_amplitude;
                if (amplitude_code == "lead07v")
                    lead07 = in_T_amplitude;
                if (amplitude_code == "lead08v")
                    lead08 = in_T_amplitude;
                if (amplitude_code == "lead09v")
                    lead09 = in_T_amplitude;
                if (amplitude_code == "lead10v")
                    lead10 = in_T_amplitude;
                if (amplitude_code == "lead11v")
                    lead11 = in_T_amplitude;
                if (amplitude_code == "lead12v")
                    lead12 = in_T_amplitude;

                // The T blank, the last aid01_test statement of the row.
                sqlstr = db_aid01_test.update(in_aid, wave_code, record_line, strField, in_amplitude_type_name,
                    lead01, lead02, lead03, lead04, lead05, lead06, lead07, lead08, lead09,
                    lead10, lead11, lead12, in_sequence);
                SQLarrays.Add(sqlstr);

                // Every amplitude variable was set to "" above, so this blanks all eleven
                // amplitudes of the transformation row, keyed by wave code, record line and lead
                // code.
                sqlstr = db_aid01_test_transformation.update(in_aid, wave_code, record_line, amplitude_code, in_lead_type_name,
                    in_P1_amplitude, in_P2_amplitude, in_Q_amplitude, in_R_amplitude, in_S_amplitude, in_J_amplitude, in_ST20_amplitude, in_ST40_amplitude, in_ST60_amplitude,
                    in_ST80_amplitude, in_T_amplitude, in_sequence);
                SQLarrays.Add(sqlstr);
            }
        }

        /// <summary>
        /// Rewrites the row headers and cell colours after each bind and after each finished cell
        /// edit. It runs the grid query again to read wave code, record line, amplitude or lead
        /// code and name for each row, then colours every cell: light blue when blank, yellow for
        /// other text that general.IsNumeric rejects, ghost white for numeric text, and pink for
        /// numeric values outside tolerance when the warning option is on.
        /// </summary>
        private void RunDataBindingCompleteEvent()
        {
            // Restarted on every run, so it counts only the cells of the current grid contents.
            abnormal_count = 0;

            // These four values are gathered exactly as in GetTestingDataQueryFilter, so the query
            // below matches the one the grid was bound with.
            string waveCode = "";
            if (comboWaveformRecord.SelectedValue != null)
                waveCode = comboWaveformRecord.SelectedValue.ToString();

            string amplitudeOrLead = "";
            if (this.comboAmplitude.SelectedValue != null)
                amplitudeOrLead = this.comboAmplitude.SelectedValue.ToString();

            string testingSignalType = ""; // digital , analog
            if (this.radioDigital.Checked)
                testingSignalType = "Digital";
            if (this.radioAnalog.Checked)
                testingSignalType = "Analog";

            string analogRecordLine = "";
            if (this.comboAnalogRecordLine.SelectedValue != null)
                analogRecordLine = this.comboAnalogRecordLine.SelectedValue.ToString();

            string sqlstr = "";
            string amplitudeOrLeadName = "";
            // The table also chooses which name field heads each row: the amplitude name in one
            // layout, the lead name in the other.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName)
            {
                case "aid01_test":
                    sqlstr = db_aid01_test.test_search(waveCode, amplitudeOrLead, testingSignalType, analogRecordLine);
                    amplitudeOrLeadName = "amplitude_type_name";
                    break;

                case "aid01_test_transformation":
                    sqlstr = db_aid01_test_transformation.test_search(waveCode, amplitudeOrLead, testingSignalType, analogRecordLine);
                    amplitudeOrLeadName = "lead_type_name";
                    break;
            }

            // Row i of this view is taken as grid row i. This holds while both come from the same
            // query with unchanged filters, since the grid does not allow adding, deleting or
            // sorting rows.
            DataView dv = DBfunc.db_getDV(sqlstr);
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                string recordLineHeader = "  [Record " + DBfunc.DBNull_str(dv[i]["record_line"], "") + "]   ";
                string codeLineHeader = " [" + DBfunc.DBNull_str(dv[i]["wave_code"], "") + "] ";

                // Digital rows carry no record line, so that part of the header is dropped.
                if (this.radioDigital.Checked)
                {
                    // Digital Model,which no the record_line.
                    recordLineHeader = "";
                }

                string headerText = codeLineHeader + recordLineHeader + DBfunc.DBNull_str(dv[i][amplitudeOrLeadName], "");
                this.dataGridView1.Rows[i].HeaderCell.Value = headerText;
            }

            // Every column is visited, hidden key columns included, so those get a background
            // colour too.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < this.dataGridView1.Columns.Count; j++)
                {
                    // Text that general.IsNumeric rejects is never converted or checked. Blank
                    // cells become light blue so missing entries stand out, and any other text
                    // becomes yellow.
                    if (!general.IsNumeric(this.dataGridView1.Rows[i].Cells[j].Value.ToString()))
                    {
                        if (this.dataGridView1.Rows[i].Cells[j].Value.ToString().Trim() == "")
                        {
                            this.dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.LightBlue;
                        }
                        else
                        {
                            this.dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                        }
                    }
                    else
                    {
                        // Numeric cells start ghost white; the checks below may turn them pink.
                        this.dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.GhostWhite;

                        string waveformRecord = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                        // Converted only after general.IsNumeric has accepted the text, so
                        // Convert.ToDecimal receives numeric text.
                        decimal value = Convert.ToDecimal(this.dataGridView1.Rows[i].Cells[j].Value.ToString());

                        switch (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName)
                        {
                            case "aid01_test":
                                string amplitude_code = DBfunc.DBNull_str(dv[i]["amplitude_code"], "");
                                // Maps column indices 5 to 16 to leads 1 to 12; for example, j = 7
                                // is lead 3. Numeric cells at other indices stay ghost white and
                                // are never checked.
                                int leadRow = j - 4;
                                if (chk_warning_color.Checked == true && leadRow <= 12 && leadRow >= 1)
                                {
                                    // The row's own amplitude code and the column's lead pick the
                                    // standard row and column.
                                    if (!check_if_value_normal(waveformRecord, amplitude_code, (leadRow), value))
                                    {
                                        this.dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.Pink;
                                        // Counts each pink cell once per run.
                                        abnormal_count++;
                                    }
                                }
                                break;

                            case "aid01_test_transformation":
                                // build the Lead Amplitude.
                                int ampIndex = j - 6;
                                // Maps column indices 7 to 17 to the amplitudes P1 to T; for
                                // example, j = 10 gives ampIndex 4, R_amplitude. Other indices
                                // leave the name empty and fail the range test below.
                                string amplitude_code_pass = "";
                                if (ampIndex == 1)
                                    amplitude_code_pass = "P1_amplitude";
                                if (ampIndex == 2)
                                    amplitude_code_pass = "P2_amplitude";
                                if (ampIndex == 3)
                                    amplitude_code_pass = "Q_amplitude";
                                if (ampIndex == 4)
                                    amplitude_code_pass = "R_amplitude";
                                if (ampIndex == 5)
                                    amplitude_code_pass = "S_amplitude";
                                if (ampIndex == 6)
                                    amplitude_code_pass = "J_amplitude";
                                if (ampIndex == 7)
                                    amplitude_code_pass = "ST20_amplitude";
                                if (ampIndex == 8)
                                    amplitude_code_pass = "ST40_amplitude";
                                if (ampIndex == 9)
                                    amplitude_code_pass = "ST60_amplitude";
                                if (ampIndex == 10)
                                    amplitude_code_pass = "ST80_amplitude";
                                if (ampIndex == 11)
                                    amplitude_code_pass = "T_amplitude";

                                // check_if_value_normal.
                                string lead_code_pass = this.dataGridView1.Rows[i].Cells["amplitude_code"].Value.ToString();
                                // The replacements run in this order so "lead07v" becomes "7v" and
                                // then "7", while "lead11v" passes the first one unchanged and
                                // becomes "11". Removing "lead" first would leave "07", which
                                // converts to 7 just the same.
                                lead_code_pass = lead_code_pass.Replace("lead0", "");
                                lead_code_pass = lead_code_pass.Replace("lead", "");
                                lead_code_pass = lead_code_pass.Replace("v", "");
                                // Runs for every numeric cell in this layout, before the range
                                // test below.
                                int int_lead_code_pass = Convert.ToInt32(lead_code_pass);
                                if (chk_warning_color.Checked == true && ampIndex <= 11 && ampIndex >= 1)
                                {
                                    // The amplitude name goes where the aid01_test layout passes
                                    // its amplitude code, and the lead number comes from the row.
                                    // A value is therefore checked against the same standard entry
                                    // in either layout.
                                    if (!check_if_value_normal(waveformRecord, amplitude_code_pass, int_lead_code_pass, value))
                                    {
                                        this.dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.Pink;
                                        abnormal_count++;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the rows of the current filters from the database and returns false when a
        /// group is only partly filled. In the aid01_test layout, every row must have all twelve
        /// leads filled or all blank. In the transformation layout, each amplitude column must be
        /// filled in all twelve rows of a group or blank in all of them. Zero rows pass.
        /// </summary>
        private bool CheckInputDataComplete()
        {
            // Reads saved data, not the grid, which is why onCompare saves before calling this.
            string queryFilter = GetTestingDataQueryFilter();
            DataView rows = DBfunc.db_getDV(queryFilter);

            if (this.IsTransformation)
            {
                var columns = new[] { "P1_amplitude", "P2_amplitude", "Q_amplitude", "R_amplitude", "S_amplitude", "J_amplitude", "ST20_amplitude", "ST40_amplitude", "ST60_amplitude", "ST80_amplitude", "T_amplitude" };
                // Treats each run of twelve consecutive rows as one group. The last group may be
                // shorter, because the inner loop stops at the end of the view.
                for (int i = 0; i < rows.Count; i += 12)
                {
                    foreach (var col in columns)
                    {
                        // The first row of the group decides whether this column is expected to be
                        // blank or filled.
                        bool IsBlank = String.IsNullOrEmpty(DBfunc.DBNull_str(rows[i][col], ""));
                        for (int j = 0; j < 12 && i + j < rows.Count; ++j)
                        {
                            // XOR is true when a row differs from the first one. For example, if
                            // P1 is filled in rows 0 to 10 but blank in row 11, the method returns
                            // false.
                            if (String.IsNullOrEmpty(DBfunc.DBNull_str(rows[i + j][col], "")) ^ IsBlank) return false;
                        }
                    }
                }
            }
            else
            {
                var columns = new string[12];
                for (int i = 0; i < columns.Length; i++)
                {
                    // The format pads to two digits, producing lead01v through lead12v.
                    columns[i] = String.Format("lead{0:00}v", i + 1);
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    // lead01v decides whether the row is expected to be blank or filled.
                    bool IsBlank = String.IsNullOrEmpty(DBfunc.DBNull_str(rows[i][columns[0]], ""));
                    foreach (var col in columns)
                    {
                        // For example, lead01v = "5" with lead02v = "" makes the XOR true, and the
                        // method returns false.
                        if (String.IsNullOrEmpty(DBfunc.DBNull_str(rows[i][col], "")) ^ IsBlank) return false;
                    }
                }
            }

            // Reached only when every group or row is uniform, including when the view has no
            // rows.
            return true;
        }

        /// <summary>
        /// True only for the exact name aid01_test_transformation; any other name counts as the
        /// aid01_test layout here.
        /// </summary>
        private bool IsTransformation
        {
            get
            {
                return (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test_transformation");
            }
        }

        /// <summary>
        /// Debug version of the result load. It uses the same base address and master record 1 but
        /// no amplitude filter, and it does not switch panels, so the page loads into the hidden
        /// browser unless the result panel is already showing.
        /// </summary>
        private void onDebugGetResultAnalogClick(object sender, EventArgs e)
        {
            string testing_master_aid = "1";
            string testing_result_url = general.http_start_location() + "?testing_master_aid=" + testing_master_aid;

            if (general.IsNumeric(testing_master_aid))
            {
                // 先Blank,后Navigate,防止缓存影响显示.
                this.webBrowserResult.DocumentText = "";
                // Navigates only after the document has been cleared, as in ShowTestingResult.
                this.webBrowserResult.Navigate(testing_result_url);
            }
        }

        private void onGetTestingResultClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns to the grid. The setter hides the result panel and calls DataVisibleChanged.
        /// </summary>
        private void onCloseTestingResultClick(object sender, EventArgs e)
        {
            this.IsDataVisible = true;
        }

        /// <summary>
        /// MouseDown fires before the radio's Checked changes, so the edits are saved while the
        /// grid still shows the old mode. Only a mouse press goes through this save.
        /// </summary>
        void onDigitalMouseDown(object sender, MouseEventArgs e)
        {
            this.SaveGridViewData(false);
            // Setting Checked raises onDigitalCheckedChanged, which reloads the grid in Digital
            // mode.
            this.radioDigital.Checked = true;
            this.radioAnalog.Checked = false;
            // Setting this back to All keeps a hidden record-line filter from narrowing Digital
            // results. Changing the index also raises onRecordLineSelectedIndexChanged.
            this.comboAnalogRecordLine.SelectedIndex = 0;
            // Record line, result type and method help are used only in Analog mode, so all three
            // are hidden.
            this.comboAnalogRecordLine.Visible = false;
            this.combAnalogResultType.Visible = false;
            this.btnResultMethodHelp.Visible = false;
        }

        /// <summary>
        /// Saves before switching, for the same reason as onDigitalMouseDown, then shows the
        /// Analog-only controls.
        /// </summary>
        void onAnalogMouseDown(object sender, MouseEventArgs e)
        {
            this.SaveGridViewData(false);
            this.radioAnalog.Checked = true;
            this.radioDigital.Checked = false;
            // Analog starts with all record lines, and the user can narrow them afterwards.
            comboAnalogRecordLine.SelectedIndex = 0;
            this.comboAnalogRecordLine.Visible = true;
            this.combAnalogResultType.Visible = true;
            this.btnResultMethodHelp.Visible = true;
        }

        /// <summary>
        /// Runs for both the radio being checked and the one being unchecked, so one switch can
        /// load the grid twice.
        /// </summary>
        void onDigitalCheckedChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        void onAnalogCheckedChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// Opens the help page for the analog result methods.
        /// </summary>
        void onResultMethodHelpClick(object sender, EventArgs e)
        {
            eJet_form_helpbrowser.Show("ResultMethod_Help");
        }

        private void onClearDataClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the help page for the report.
        /// </summary>
        private void onReportHelpClick(object sender, EventArgs e)
        {
            eJet_form_helpbrowser.Show("Report_Help");
        }

        /// <summary>
        /// Shared by the record, amplitude and record-line combos. It saves on the mouse press,
        /// before the selection changes and the grid is reloaded with other rows.
        /// </summary>
        void onWaveformRecordMouseDown(object sender, MouseEventArgs e)
        {
            this.SaveGridViewData(false);
        }

        /// <summary>
        /// The new amplitude or lead filter takes effect through a reload.
        /// </summary>
        void onAmplitudeSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// The new record-line filter takes effect through a reload.
        /// </summary>
        void onRecordLineSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// The new wave-code filter takes effect through a reload; timer1_Tick changing the
        /// selection also comes through here.
        /// </summary>
        void onWaveformCodeSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// Switches between the two layouts. The grid is saved first with the current mapping, then
        /// the table name is flipped, the columns are remapped, the amplitude combo is refilled for
        /// the new layout and the grid is reloaded.
        /// </summary>
        private void onSwitchCoulmnRowClick(object sender, EventArgs e)
        {
            // The save must use the old layout's builder, because the cells are still mapped to
            // that layout's columns.
            SaveGridViewData(false);
            // Without this flag, the second test would see the name just set by the first one and
            // switch it straight back.
            bool if_pass_this_step = false;

            // aid01_test switches to the transformation layout.
            if (!if_pass_this_step && CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test")
            {
                CTS_CSE_HoldingCurrentSelectedValue.test01_TableName = "aid01_test_transformation";
                if_pass_this_step = true;
            }
            // The transformation layout switches back to aid01_test. Any other table name is left
            // as it is.
            if (!if_pass_this_step && CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test_transformation")
            {
                CTS_CSE_HoldingCurrentSelectedValue.test01_TableName = "aid01_test";
                if_pass_this_step = true;
            }

            // Remapping must come before the reload so the new rows bind to the right columns.
            this.switch_datagrid_columnName();
            // Refills the filter with leads or amplitudes to match the new layout. It resets to
            // All and may already load the grid.
            this.InitAmplitudeCombo();
            this.LoadGridViewData();
        }

        /// <summary>
        /// Writes a report made of a summary, one section per wave code and one section per
        /// amplitude code into a file in the folder the user picks. Nothing happens if the dialog
        /// is cancelled.
        /// </summary>
        private void onExportResultReportClick(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDialogExport.ShowDialog();

            // Dialog is requested to save the specified file
            if (dr == DialogResult.OK)
            {
                string s_dir = folderBrowserDialogExport.SelectedPath;
                // The name is a fixed prefix, then the current testing name (which onCompare ends
                // with the mode), then a 12-digit yyMMddHHmmss timestamp.
                string rtf_file = "MivoZa" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + DateTime.Now.ToString("yyMMddHHmmss");
                // The date picked on the result panel is passed to every section in MM/dd/yyyy
                // form.
                string report_date = this.dateTimePicker1.Value.ToString("MM/dd/yyyy");

                StringBuilder doc_all = new StringBuilder();
                // The file is HTML with office-document XML namespaces. It is given an .rtf
                // extension below, but its content stays this HTML.
                doc_all.Append(@"<html xmlns:v=""urn:schemas-microsoft-com:vml"" xmlns:o=""urn:schemas-microsoft-com:office:office"" xmlns:x=""urn:schemas-microsoft-com:office:word"" xmlns=""http://www.w3.org/TR/REC-html40"">");
                doc_all.Append("\r\n");
                doc_all.Append("<head>\r\n");
                doc_all.Append("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n");
                doc_all.Append("<title>MivoZa Reports</title>\r\n");

                doc_all.Append("<style type='text/css'>\r\n");
                // The style sheet comes from HtmlCss.getCSS_forReport and sits inside the head.
                doc_all.Append(HtmlCss.getCSS_forReport());
                doc_all.Append("</style>\r\n");

                // Every section is placed inside the landscape div opened here.
                doc_all.Append("</head><body><div  class='LandscapeDiv'>\r\n");

                // Three parts.
                doc_all.Append(aid01_test_report.getHtmlSummary("", true, report_date));
                // Each section is followed by three line breaks.
                doc_all.Append(@"<br/><br/><br/>");

                // Show the summary html.
                string sql_01 = " select * from wave_code order by sequence ";
                // Same CAL50000 rule as the record combo, but with no type_code filter, so the
                // report can cover wave codes that the combo does not list.
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    sql_01 = " select * from wave_code  where wave_code <> 'CAL50000'  order by sequence ";
                }

                DataView dv_wavecode = DBfunc.db_getDV(sql_01);

                for (int i = 0; i < dv_wavecode.Count; i++)
                {
                    string wave_code = DBfunc.DBNull_str(dv_wavecode[i]["wave_code"], "");
                    // One section per wave code, in sequence order.
                    doc_all.Append(aid01_test_report.get_html_master_line_report_Trsnfomation(wave_code, "", true, report_date));
                    doc_all.Append(@"<br/><br/><br/>");
                }

                // Show the amplitude result details.
                string sql_02 = " select * from amplitude_code order by sequence ";
                // One section per amplitude code, in sequence order, added after all wave-code
                // sections.
                DataView dv_amp = DBfunc.db_getDV(sql_02);

                for (int i = 0; i < dv_amp.Count; i++)
                {
                    string standard_form = DBfunc.DBNull_str(dv_amp[i]["amplitude_code"], "");
                    // The amplitude code goes in the first argument; the other two string
                    // arguments are passed empty.
                    doc_all.Append(aid01_test_report.get_html_master_line_report(standard_form, "", "", true, report_date));
                    doc_all.Append(@"<br/><br/><br/>");
                }

                // Closes the body and the document. The landscape div opened earlier is not closed
                // before this.
                doc_all.Append("</body></html>\r\n");

                // Export...
                string rtfFile = s_dir + "\\" + rtf_file + ".rtf";
                // StreamWriter(path) creates the file, or overwrites a file of the same name; the
                // timestamp in the name makes a clash unlikely.
                System.IO.StreamWriter objSr = new System.IO.StreamWriter(rtfFile);
                objSr.WriteLine(doc_all.ToString());
                objSr.Close();
                // Shown after the writer is closed, so the file is complete when the user sees the
                // message.
                MessageBox.Show("Testing Result has been exported!", "Export",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rewrites headers and colours after each edit, which also reruns the database query for
        /// all rows.
        /// </summary>
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            RunDataBindingCompleteEvent();
        }

        /// <summary>
        /// Passes every cell change on to the DataGridViewValueChanged subscribers.
        /// </summary>
        private void onDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // With no subscribers the event is null, so it is only raised when someone listens.
            if (this.DataGridViewValueChanged != null)
            {
                this.DataGridViewValueChanged();
            }
        }

        #endregion



    }
}
