using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using evteRio;

namespace NorteVel
{
    /// <summary>
    /// Implements IPageControl so a hosting page can call onSave, onClear and onCompare, read
    /// IsDataEmpty and IsExcluded, and subscribe to DataVisibleChanged and
    /// DataGridViewValueChanged.
    /// </summary>
    public class ejet_uu_aid_02_ctrl : UserControl, IPageControl
    {
        #region "Fields"
        /// <summary>
        /// Tolerance rows from aid02_test_standard_PartOne, reloaded by every constructor. Being
        /// static, all instances share the view and the RowFilter that
        /// check_if_value_normal_partOne leaves set on it, so each check sets its own filter before
        /// it reads.
        /// </summary>
        private static DataView standard_dv_partOne;
        /// <summary>
        /// Tolerance rows from aid02_test_standard_PartTwo, shared the same way;
        /// check_if_value_normal and check_if_value_normal_partTwo each overwrite RowFilter with
        /// the wave_code and duration_code they need before reading row 0.
        /// </summary>
        private static DataView standard_dv_partTwo;
        /// <summary>
        /// Number of cells painted pink. RunDataBindingCompleteEvent2 sets it to 0 at its start and
        /// both colouring passes add 1 per out-of-tolerance cell, so after a Part One pass it holds
        /// the count since the last Part Two reset plus Part One's own.
        /// </summary>
        private static int abnormal_count;
        /// <summary>
        /// 0 while the constructor runs and 1 after it. The warning-colour handlers open the
        /// license dialog only when this is above 0, so the Checked assignment inside the
        /// constructor never brings up a dialog.
        /// </summary>
        private static int initial_load_time;
        /// <summary>
        /// Designer container for components such as timer1; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region "Code Logic Methods"
        /// <summary>
        /// Runs InitializeComponent, loads both standard views, makes sure both input tables hold
        /// their fixed row counts, maps the Part Two columns for the current layout, fills the
        /// combos, restores the last tab and finally sets the warning box from the license row. The
        /// standards are read before the warning box is set because setting it reloads the grids,
        /// and the colouring that follows can read them.
        /// </summary>
        public ejet_uu_aid_02_ctrl()
        {
            // The field is static: without this reset a second instance would start above 0 and
            // could show the license dialog while still being built.
            initial_load_time = 0;

            // Must come first, because every later call touches controls created here.
            InitializeComponent();
            // Read once per construction; rows added to the standard tables later are seen only
            // after the control is built again.
            standard_dv_partOne = DBfunc.db_getDV(" select * from aid02_test_standard_PartOne ");
            standard_dv_partTwo = DBfunc.db_getDV(" select * from aid02_test_standard_PartTwo ");
            // Run before any combo init so the first grid queries find the expected rows in both
            // tables.
            check_db_aid02_test_PartOne_format_then_build_if_need();
            check_db_aid02_test_PartTwo_format_then_build_if_need();
            // Binds dataGridView2's fixed columns to the current layout's fields before any Part
            // Two data is bound to them.
            switch_datagrid_columnName();
            // Each combo init sets SelectedIndex, and InitWaveformRecordCombo,
            // InitAnalogRecordLineCombo and InitDurationCombo also call LoadGridViewData (the
            // first and third only when their query returns rows), so the grids are bound several
            // times during construction.
            InitWaveformRecordCombo();
            InitAnalogRecordLineCombo();
            InitDurationCombo();
            InitAnalogResultTypeCombo();
            // Setting tabControl1.SelectedIndex fires tabControl1_SelectedIndexChanged when the
            // index actually changes, which writes the same index back to current_selected_doc and
            // shows or hides checkBox_exclude.
            InitMainTabCtrl();
            // Passing false checks the license row without showing the form. A true result changes
            // Checked and fires chk_warning_color_CheckedChanged, which saves, mirrors the value
            // to chk_warning_color2 and reloads, skipping the dialog because initial_load_time is
            // still 0. A false result leaves the box unchanged and fires nothing.
            chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
            // From here on, ticking a warning box while unlicensed opens the license form.
            initial_load_time = initial_load_time + 1;
        }

        /// <summary>
        /// Leaves aid02_test_PartOne alone when it holds exactly 102 rows. Any other count, zero
        /// included, queues a delete of the whole table followed by six blank rows per wave_code in
        /// wave_code sequence order, and runs them as one batch. With two wave codes the inserts
        /// get aid and sequence 1 to 6 with record_line 0 to 5 for the first code, then 7 to 12
        /// with record_line 0 to 5 for the second. Existing input values are lost whenever the
        /// rebuild runs.
        /// </summary>
        private void check_db_aid02_test_PartOne_format_then_build_if_need()
        {
            ArrayList SQLarrays = new ArrayList();
            DataView dv = DBfunc.db_getDV(" select * from aid02_test_PartOne ");
            // The count covers every row in the table, not the rows of one wave_code.
            if (dv.Count == 102)
            {
                return;
            }

            // All wave codes are used here, with no type_code filter, unlike the wave combo.
            dv = DBfunc.db_getDV(" select * from wave_code order by sequence ");
            int pms_duration_sequence = 0;
            // Queued first so the delete runs ahead of the inserts in the batch.
            String SQL = " delete from aid02_test_PartOne ";
            SQLarrays.Add(SQL);
            for (int wave_code_index = 0; wave_code_index < dv.Count; wave_code_index++)
            {
                for (int record_index = 0; record_index <= 5; record_index = record_index + 1)//6 Entries
                {
                    // The counter is never reset between wave codes, so aid and sequence are
                    // unique across the table and equal to each other.
                    pms_duration_sequence = pms_duration_sequence + 1;
                    string aid = pms_duration_sequence.ToString();
                    string wave_code = DBfunc.DBNull_str(dv[wave_code_index]["wave_code"], "");
                    string record_line = record_index.ToString();
                    // The four inputs start blank, which the colouring pass shows as light blue
                    // cells.
                    string pd_ms_input = "";
                    string pri_ms_input = "";
                    string qrsd_ms_input = "";
                    string qt_ms_input = "";
                    string sequence = pms_duration_sequence.ToString();

                    // The returned SQL is only collected here; nothing reaches the database until
                    // the batch runs below.
                    string tmpSQL = db_aid02_test_PartOne.add(aid, wave_code, record_line, pd_ms_input, pri_ms_input, qrsd_ms_input, qt_ms_input, sequence);

                    SQLarrays.Add(tmpSQL);
                }
            }

            // DB_doCommandS returns an empty string on success; any other text is shown with the
            // tag below, and construction carries on.
            String sqlResult = DBfunc.DB_doCommandS((string[])SQLarrays.ToArray(typeof(string)));
            if (sqlResult != "")
            {
                MessageBox.Show("db create error=7539904:" + sqlResult);
            }
        }

        private void check_db_aid02_test_PartTwo_format_then_build_if_need()
        {
            ArrayList SQLarrays = new ArrayList();
            DataView dv = DBfunc.db_getDV(" select * from aid02_test_PartTwo ");
            if (dv.Count == 306)
            {
                return;
            }

            dv = DBfunc.db_getDV(" select * from wave_code order by sequence ");
            int duration_sequence = 0;
            String SQL = " delete from aid02_test_PartTwo ";
            SQLarrays.Add(SQL);
            for (int wave_code_index = 0; wave_code_index < dv.Count; wave_code_index++)
            {
                // Re-queried for each wave code; every pass gets the same ordered list, so the
                // inner loops repeat identically.
                DataView dv2 = DBfunc.db_getDV(" select * from duration_code order by sequence ");
                for (int duration_code_index = 0; duration_code_index < dv2.Count; duration_code_index = duration_code_index + 1)
                {
                    for (int record_index = 0; record_index <= 5; record_index = record_index + 1)//6 Entries
                    {
                        // One running counter across all three loops, so aid and sequence match
                        // and never repeat.
                        duration_sequence = duration_sequence + 1;
                        string aid = duration_sequence.ToString();
                        string wave_code = DBfunc.DBNull_str(dv[wave_code_index]["wave_code"], "");
                        string record_line = record_index.ToString();
                        // The duration code and its name are copied onto the row, where
                        // RunDataBindingCompleteEvent2 reads duration_type_name for the row
                        // header.
                        string duration_code = DBfunc.DBNull_str(dv2[duration_code_index]["duration_code"], "");
                        string duration_type_name = DBfunc.DBNull_str(dv2[duration_code_index]["duration_name"], "");
                        string lead01v = "";
                        string lead02v = "";
                        string lead03v = "";
                        string lead04v = "";
                        string lead05v = "";
                        string lead06v = "";
                        string lead07v = "";
                        string lead08v = "";
                        string lead09v = "";
                        string lead10v = "";
                        string lead11v = "";
                        string lead12v = "";
                        string sequence = duration_sequence.ToString();

                        string tmpSQL = db_aid02_test_PartTwo.add(aid, wave_code, record_line, duration_code, duration_type_name, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, sequence);

                        SQLarrays.Add(tmpSQL);
                    }
                }
            }

            // Same error handling as the PartOne rebuild; a failure is reported and construction
            // continues.
            String sqlResult = DBfunc.DB_doCommandS((string[])SQLarrays.ToArray(typeof(string)));
            if (sqlResult != "")
            {
                MessageBox.Show("db create error=5623678:" + sqlResult);
            }
        }
        #endregion

        #region "Control Event Methods"

        /// <summary>
        /// Fires after dataGridView1 gets new data; repaints row headers and cell colours for the
        /// rows just bound.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            RunDataBindingCompleteEvent1();
        }

        /// <summary>
        /// Both radio handlers fire when the selection moves, one for the button losing its check
        /// and one for the button gaining it, so LoadGridViewData runs twice per switch.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// Runs before the click changes the selection, so the grids are saved under the old mode.
        /// The handler then sets both radios itself, which fires the CheckedChanged reloads.
        /// </summary>
        private void radioButton1_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);

            radioDigital.Checked = true;
            radioAnalog.Checked = false;

            // Back to the "All" entry; if the index actually changes this fires
            // comb_line_record_SelectedIndexChanged and another reload.
            comboAnalogRecordLine.SelectedIndex = 0;
            #region "Condition Checkboxes"
            // Record line and result type only matter in Analog mode, so Digital hides them.
            comboAnalogRecordLine.Visible = false;
            combAnalogResultType.Visible = false;
            btn_result_method_help.Visible = false;
            #endregion
        }

        /// <summary>
        /// Mirror of radioButton1_MouseDown for Analog: save under the old mode, select Analog,
        /// reset the record line to "All" and show the analog-only controls.
        /// </summary>
        private void radioButton2_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);

            radioAnalog.Checked = true;
            radioDigital.Checked = false;

            comboAnalogRecordLine.SelectedIndex = 0;
            #region "Condition Checkboxes"
            comboAnalogRecordLine.Visible = true;
            combAnalogResultType.Visible = true;
            btn_result_method_help.Visible = true;
            #endregion
        }

        /// <summary>
        /// Reloads both grids for the newly chosen record line; comb_line_record_MouseDown has
        /// already saved the edits made under the previous one.
        /// </summary>
        private void comb_line_record_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// MouseDown comes before the selection change, so the save runs against the rows still
        /// shown.
        /// </summary>
        private void comb_line_record_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
        }

        /// <summary>
        /// Same save-before-change step for the wave combo.
        /// </summary>
        private void comb_wave_code_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
        }

        /// <summary>
        /// Reloads both grids for the new wave code; also reached when timer1_Tick selects a
        /// tracked wave code.
        /// </summary>
        private void comb_wave_code_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// Repaints dataGridView2's row headers and colours after it gets new data.
        /// </summary>
        private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            RunDataBindingCompleteEvent2();
        }

        /// <summary>
        /// Returns true when pass_value lies within 6 of the standard for lead pass_Lead, in either
        /// direction and with the edge included. The shared PartTwo standard view is filtered to
        /// wave_code and duration_code, and anything other than exactly one matching row gives
        /// false. A DBNull standard reads as 0. Example: standard 80 gives true for 74 through 86
        /// and false for 73 or 87.
        /// </summary>
        private bool check_if_value_normal(string wave_code, string duration_code, int pass_Lead, decimal pass_value)
        {
            standard_dv_partTwo.RowFilter = " wave_code='" + wave_code + "' and duration_code='" + duration_code + "' ";
            decimal standardRangenValue;
            standardRangenValue = 0;
            decimal standardDataValue;
            standardDataValue = 0;
            // Zero matches and several matches both end in false.
            if (standard_dv_partTwo.Count == 1)
            {
                // Leads 1 to 9 need the zero-padded names lead01v_standard to lead09v_standard;
                // leads 10 to 12 already have two digits.
                if (pass_Lead < 10)
                {
                    standardRangenValue = 6;
                    standardDataValue = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead0" + pass_Lead.ToString() + "v_standard"], "0"));
                }
                else
                {
                    standardRangenValue = 6;
                    standardDataValue = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead" + pass_Lead.ToString() + "v_standard"], "0"));
                }

                // Absolute difference: 74 − 80 = −6 becomes 6.
                decimal tmp = pass_value - standardDataValue;
                if (tmp < 0)
                {
                    tmp = tmp * (-1);
                }
                // Inclusive bound, so a difference of exactly 6 counts as normal.
                if (tmp <= standardRangenValue)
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
        /// Reloads both grids for the chosen duration or lead filter.
        /// </summary>
        private void comb_duration_code_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// Saves under the current duration filter before the combo changes it.
        /// </summary>
        private void comb_duration_code_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
        }

        private void btn_insert_aid02_test_result_master_line_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            ArrayList SQLarrays = new ArrayList();

            string SQL = " delete from aid02_test_result_master_line ";
            SQLarrays.Add(SQL);

            int pk_aid = 0;
            // The three code lists are read once and reused for every wave code.
            DataView dv = DBfunc.db_getDV(" select * from wave_code order by sequence ");
            DataView dv2 = DBfunc.db_getDV(" select * from duration_code order by sequence ");
            DataView dv3 = DBfunc.db_getDV(" select * from Pms_code order by sequence ");
            for (int waveIndexx = 0; waveIndexx < dv.Count; waveIndexx = waveIndexx + 1)
            {
                #region "Duration_code"
                for (int durationIndex = 0; durationIndex < dv2.Count; durationIndex = durationIndex + 1)
                {
                    // Lead codes are stored as "1" to "12", unpadded, unlike the lead01v-style
                    // column names elsewhere.
                    for (int lead_index = 1; lead_index < 13; lead_index = lead_index + 1)
                    {
                        for (int record_index = 0; record_index <= 5; record_index = record_index + 1)//6 Entries
                        {
                            // Shared with the Pms loop below, so aid keeps counting across both
                            // sections and all wave codes.
                            pk_aid = pk_aid + 1;
                            string aid = pk_aid.ToString();
                            string wave_code = DBfunc.DBNull_str(dv[waveIndexx]["wave_code"], "");
                            string duration_code = DBfunc.DBNull_str(dv2[durationIndex]["duration_code"], "");
                            string lead_code = lead_index.ToString();
                            string standard_value = "0";
                            string standard_value_std = "0";
                            string sequence = pk_aid.ToString();
                            string user_selected = "0";
                            string user_input_with_message = "0";
                            string user_input_with_message_1 = "0";
                            string user_input_with_message_2 = "0";
                            string record_line = record_index.ToString();
                            string tmpSQL = db_aid02_test_result_master_line.add(aid, wave_code, duration_code, lead_code, record_line, standard_value, standard_value_std, sequence, user_selected, user_input_with_message, user_input_with_message_1, user_input_with_message_2);
                            SQLarrays.Add(tmpSQL);
                        }
                    }
                }
                #endregion

                #region "Pms_code"
                for (int pmsIndex = 0; pmsIndex < dv3.Count; pmsIndex = pmsIndex + 1)
                {
                    for (int record_index = 0; record_index <= 5; record_index = record_index + 1)//6 Entries
                    {
                        pk_aid = pk_aid + 1;
                        string aid = pk_aid.ToString();
                        string wave_code = DBfunc.DBNull_str(dv[waveIndexx]["wave_code"], "");
                        // Pms_code rows are read through their duration_code column.
                        string pms_code = DBfunc.DBNull_str(dv3[pmsIndex]["duration_code"], "");
                        string standard_value = "0";
                        string standard_value_std = "0";
                        string user_selected = "0";
                        string sequence = pk_aid.ToString();

                        string user_input_with_message = "0";
                        string user_input_with_message_1 = "0";
                        string user_input_with_message_2 = "0";
                        string user_input_with_message_3 = "0";
                        string record_line = record_index.ToString();
                        string tmpSQL = db_aid02_test_result_master_line.add(aid, wave_code, pms_code, standard_value, record_line, standard_value_std, user_selected, sequence, user_input_with_message, user_input_with_message_1, user_input_with_message_2, user_input_with_message_3);
                        SQLarrays.Add(tmpSQL);
                    }
                }
                #endregion
            }

            // The delete and all inserts go to the database in one call; the message reports its
            // outcome.
            String sqlResult = DBfunc.DB_doCommandS((string[])SQLarrays.ToArray(typeof(string)));

            if (sqlResult == "")
            {
                MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("update fail=" + sqlResult);
            }
        }

        /// <summary>
        /// Fills every existing row of both input tables with random whole numbers from 0 to 149
        /// after a Yes, then runs all updates as one batch. Reached through btn_build_testing_data,
        /// which sits in groupBox1, hidden by InitializeComponent.
        /// </summary>
        private void btn_build_testing_data_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            ArrayList SQLarrays = new ArrayList();

            DataView dv = DBfunc.db_getDV(" select * from aid02_test_PartOne ");
            // One Random for the whole run, so each call draws the next value of the same
            // sequence.
            Random rnd = new Random();
            for (int rowIndex = 0; rowIndex < dv.Count; rowIndex = rowIndex + 1)
            {
                // Filler arguments from general.eJetMicro_SystemVariable_null_string(), passed in
                // the same positions by every PartOne update in this file.
                string u_wordFilePath = general.eJetMicro_SystemVariable_null_string();
                string u_excelFilePath = general.eJetMicro_SystemVariable_null_string();
                string wave_code = DBfunc.DBNull_str(dv[rowIndex]["wave_code"], "");
                string record_line = DBfunc.DBNull_str(dv[rowIndex]["record_line"], "");
                // The names are positional: this slot is the one SaveGridViewData fills from
                // PD_ms_input, and record_line2, wave_code2 and duration_ms_input below fill the
                // PRI, QRSD and QT slots.
                string pms_ms_input = get_random(rnd, 0, 150).ToString();
                string record_line2 = get_random(rnd, 0, 150).ToString();
                string wave_code2 = get_random(rnd, 0, 150).ToString();
                string duration_ms_input = get_random(rnd, 0, 150).ToString();
                string tmpSQL = db_aid02_test_PartOne.update(u_wordFilePath, wave_code, record_line, pms_ms_input, record_line2, wave_code2, duration_ms_input, u_excelFilePath);
                SQLarrays.Add(tmpSQL);
            }

            // The same DataView variable is reused for the PartTwo rows; the PartOne updates are
            // already queued.
            dv = DBfunc.db_getDV(" select * from aid02_test_PartTwo ");
            for (int rowIndex = 0; rowIndex < dv.Count; rowIndex = rowIndex + 1)
            {
                string u_wordFilePath = general.eJetMicro_SystemVariable_null_string();
                string wave_code = DBfunc.DBNull_str(dv[rowIndex]["wave_code"], "");
                string record_line = DBfunc.DBNull_str(dv[rowIndex]["record_line"], "");
                string duration_code = DBfunc.DBNull_str(dv[rowIndex]["duration_code"], "");
                // duration_type_name gets the filler value here rather than the row's stored name.
                string duration_type_name = general.eJetMicro_SystemVariable_null_string();
                // Twelve independent draws per row, one per lead.
                string lead01v = get_random(rnd, 0, 150).ToString();
                string lead02v = get_random(rnd, 0, 150).ToString();
                string lead03v = get_random(rnd, 0, 150).ToString();
                string lead04v = get_random(rnd, 0, 150).ToString();
                string lead05v = get_random(rnd, 0, 150).ToString();
                string lead06v = get_random(rnd, 0, 150).ToString();
                string lead07v = get_random(rnd, 0, 150).ToString();
                string lead08v = get_random(rnd, 0, 150).ToString();
                string lead09v = get_random(rnd, 0, 150).ToString();
                string lead10v = get_random(rnd, 0, 150).ToString();
                string lead11v = get_random(rnd, 0, 150).ToString();
                string lead12v = get_random(rnd, 0, 150).ToString();
                string u_excelFilePath = general.eJetMicro_SystemVariable_null_string();
                string tmpSQL = db_aid02_test_PartTwo.update(u_wordFilePath, wave_code, record_line, duration_code, duration_type_name, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, u_excelFilePath);
                SQLarrays.Add(tmpSQL);
            }

            String sqlResult = DBfunc.DB_doCommandS((string[])SQLarrays.ToArray(typeof(string)));

            if (sqlResult == "")
            {
                MessageBox.Show("Data created!");
            }
            else
            {
                MessageBox.Show("update fail=" + sqlResult);
            }
        }

        /// <summary>
        /// Random.Next treats max as exclusive, so get_random(rnd, 0, 150) gives 0 to 149.
        /// </summary>
        private int get_random(Random rnd, int min, int max)
        {
            return rnd.Next(min, max);
        }

        private void btn_clear_data_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the new tab index in current_selected_doc row aid=1, where InitMainTabCtrl reads
        /// it on the next construction. The value comes from SelectedIndex, so it is always a whole
        /// number.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string newIndex = tabControl1.SelectedIndex.ToString();
            DBfunc.DB_doCommand(" update current_selected_doc  set selected_tab_index=" + newIndex + " where aid=1 ");

            #region "Condition Checkboxes"
            // The exclude box applies to Part Two leads only, so it is shown only on tab index 1.
            checkBox_exclude.Visible = tabControl1.SelectedIndex == 1;
            #endregion
        }

        /// <summary>
        /// Runs every 1500 ms while timer1 is enabled, which InitializeComponent turns on. First it
        /// answers a reload request left in ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag, then,
        /// when auto tracking is "1", moves the wave combo to the wave code tracked in
        /// CTS_CSE_HoldingCurrentSelectedValue.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Only the exact string "1" counts as a request.
            if (CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag == "1")
            {
                // The flag is cleared and listeners told only when the reload found rows; a reload
                // returning no rows leaves the flag at "1", so the next tick tries again.
                if (LoadGridViewData() > 0)
                {
                    CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "";
                    if (DataGridViewValueChanged != null)
                    {
                        DataGridViewValueChanged();
                    }
                }
                // Rebuilt on every request tick, whether or not rows were found; this returns the
                // wave combo to "All" and, when wave codes exist, reloads the grids again.
                InitWaveformRecordCombo();
            }
            // Anything other than "1" turns tracking off, and the tick ends here.
            if (CTS_CSE_HoldingCurrentSelectedValue.get_if_auto_tracking() != "1")
            {
                return;
            }

            // With no selected value there is nothing to compare, and the tick ends.
            if (comb_wave_code.SelectedValue != null)
            {
                string tracking_wave_code = CTS_CSE_HoldingCurrentSelectedValue.get_current_wave_code();
                if (comb_wave_code.SelectedValue.ToString() != tracking_wave_code)
                {
                    bool has_find_tracking_wave_code = false;
                    // Compares display text. Every entry except "All" shows its own wave_code as
                    // both text and value, so a text match means the code can be selected by
                    // value.
                    for (int index = 0; index < comb_wave_code.Items.Count; index++)
                    {
                        if (comb_wave_code.GetItemText(comb_wave_code.Items[index]) == tracking_wave_code)
                        {
                            has_find_tracking_wave_code = true;
                        }
                    }
                    if (has_find_tracking_wave_code)
                    {
                        // Setting SelectedValue fires comb_wave_code_SelectedIndexChanged, which
                        // reloads both grids for the tracked code.
                        comb_wave_code.SelectedValue = tracking_wave_code;
                    }
                    // If the code is not among the items, the selection stays as it is.
                    return;
                }
            }
        }

        /// <summary>
        /// Returns true only when a verify_if_third_party_licensed row with check_name 'CTS' exists
        /// and its verify_time is not blank; DBNull counts as blank. With if_show_form set and a
        /// blank verify_time it first shows ejet_form_CheckCTS_License modally at screen point 100,
        /// 100, yet still returns false, so callers wanting the dialog's outcome query again with
        /// false, as the warning-colour handlers do. No row at all gives false without a dialog.
        /// </summary>
        private bool if_verify_this_ThirdParty_license(bool if_show_form)
        {
            DataView dv = DBfunc.db_getDV(" select * from verify_if_third_party_licensed where check_name='CTS' ");
            // Only the first matching row is looked at.
            if (dv.Count > 0)
            {
                if (DBfunc.DBNull_str(dv[0]["verify_time"], "") == "")
                {
                    if (if_show_form)
                    {
                        ejet_form_CheckCTS_License display = new ejet_form_CheckCTS_License()
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = new Point(100, 100)
                        };
                        // ShowDialog blocks until the form closes, so nothing after it runs while
                        // the user deals with the license.
                        display.ShowDialog();
                        display.Close();
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Tolerance check for one Part One input. pass_ms_type 1 to 4 selects the PD, PRI, QRSD or
        /// QT standard with an allowed difference of 10, 10, 6 or 12; the filter is on wave_code
        /// alone and needs exactly one matching row. Example: a QT standard of 400 accepts 388 to
        /// 412 and rejects 413. Any other type leaves both standard and range at 0, so only a value
        /// of exactly 0 passes.
        /// </summary>
        private bool check_if_value_normal_partOne(string wave_code, int pass_ms_type, decimal pass_value)
        {
            standard_dv_partOne.RowFilter = " wave_code='" + wave_code + "' ";
            decimal standardRangenValue;
            standardRangenValue = 0;
            decimal standardDataValue;
            standardDataValue = 0;
            if (standard_dv_partOne.Count == 1)
            {
                // The tolerance differs per column; changing it here changes which cells
                // RunDataBindingCompleteEvent1 paints pink.
                switch (pass_ms_type)
                {
                    case 1:
                        standardRangenValue = 10;
                        standardDataValue = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["PD_ms_standard"], "0"));
                        break;
                    case 2:
                        standardRangenValue = 10;
                        standardDataValue = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["PRI_ms_standard"], "0"));
                        break;
                    case 3:
                        standardRangenValue = 6;
                        standardDataValue = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["QRSD_ms_standard"], "0"));
                        break;
                    case 4:
                        standardRangenValue = 12;
                        standardDataValue = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["QT_ms_standard"], "0"));
                        break;
                }

                decimal tmp = pass_value - standardDataValue;
                if (tmp < 0)
                {
                    tmp = tmp * (-1);
                }
                if (tmp <= standardRangenValue)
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
        /// Same rule as check_if_value_normal: a band of 6 either side of the lead's standard for
        /// the wave and duration pair, edges included, and false unless exactly one standard row
        /// matches.
        /// </summary>
        private bool check_if_value_normal_partTwo(string wave_code, string duration_code, int pass_Lead, decimal pass_value)
        {
            standard_dv_partTwo.RowFilter = " wave_code='" + wave_code + "' and duration_code='" + duration_code + "' ";
            decimal standardRangenValue;
            standardRangenValue = 0;
            decimal standardDataValue;
            standardDataValue = 0;
            if (standard_dv_partTwo.Count == 1)
            {
                if (pass_Lead < 10)
                {
                    standardRangenValue = 6;
                    standardDataValue = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead0" + pass_Lead.ToString() + "v_standard"], "0"));
                }
                else
                {
                    standardRangenValue = 6;
                    standardDataValue = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead" + pass_Lead.ToString() + "v_standard"], "0"));
                }

                decimal tmp = pass_value - standardDataValue;
                if (tmp < 0)
                {
                    tmp = tmp * (-1);
                }
                if (tmp <= standardRangenValue)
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
        /// Runs the transformation step exposed by db_aid02_test_PartTwo_transformation and shows
        /// whatever string it returns. The button sits in the hidden groupBox1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string why2 = db_aid02_test_PartTwo_transformation.major_db_transfer_to_second();
            MessageBox.Show("test1=" + why2);
        }

        /// <summary>
        /// Rebinds dataGridView2's fixed columns to the fields of the current layout. The column
        /// names never change, so the save, clear and colouring code can read cells such as
        /// "lead01v" and "duration_code" in both layouts while the data behind them differs. A
        /// table name matching neither case leaves the bindings as they were.
        /// </summary>
        private void switch_datagrid_columnName()
        {
            switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    dataGridView2.Columns["lead01v"].DataPropertyName = "lead01v";
                    dataGridView2.Columns["lead02v"].DataPropertyName = "lead02v";
                    dataGridView2.Columns["lead03v"].DataPropertyName = "lead03v";
                    // Headers are set back to I, II and III because the other layout renames these
                    // three columns.
                    dataGridView2.Columns["lead01v"].HeaderText = "I";
                    dataGridView2.Columns["lead02v"].HeaderText = "II";
                    dataGridView2.Columns["lead03v"].HeaderText = "III";
                    // Visibility is restored because the other layout hides the last nine lead
                    // columns.
                    dataGridView2.Columns["lead04v"].Visible = true;
                    dataGridView2.Columns["lead05v"].Visible = true;
                    dataGridView2.Columns["lead06v"].Visible = true;
                    dataGridView2.Columns["lead07v"].Visible = true;
                    dataGridView2.Columns["lead08v"].Visible = true;
                    dataGridView2.Columns["lead09v"].Visible = true;
                    dataGridView2.Columns["lead10v"].Visible = true;
                    dataGridView2.Columns["lead11v"].Visible = true;
                    dataGridView2.Columns["lead12v"].Visible = true;
                    dataGridView2.Columns["lead04v"].DataPropertyName = "lead04v";
                    dataGridView2.Columns["lead05v"].DataPropertyName = "lead05v";
                    dataGridView2.Columns["lead06v"].DataPropertyName = "lead06v";
                    dataGridView2.Columns["lead07v"].DataPropertyName = "lead07v";
                    dataGridView2.Columns["lead08v"].DataPropertyName = "lead08v";
                    dataGridView2.Columns["lead09v"].DataPropertyName = "lead09v";
                    dataGridView2.Columns["lead10v"].DataPropertyName = "lead10v";
                    dataGridView2.Columns["lead11v"].DataPropertyName = "lead11v";
                    dataGridView2.Columns["lead12v"].DataPropertyName = "lead12v";
                    // Hidden key columns that the save and clear code read back to build each
                    // row's update.
                    dataGridView2.Columns["record_line2"].DataPropertyName = "record_line";
                    dataGridView2.Columns["wave_code2"].DataPropertyName = "wave_code";
                    dataGridView2.Columns["duration_code"].DataPropertyName = "duration_code";
                    dataGridView2.Columns["duration_type_name"].DataPropertyName = "duration_type_name";
                    dataGridView2.Columns["aid2"].DataPropertyName = "aid";
                    dataGridView2.Columns["sequence2"].DataPropertyName = "sequence";
                    break;
                case "aid02_test_PartTwo_transformation":
                    #region "Q duration, R duration, S duration"
                    // The first three grid columns now carry Q, R and S durations;
                    // RunDataBindingCompleteEvent2 and IsDataEmpty rely on them staying at indices
                    // 0 to 2.
                    dataGridView2.Columns["lead01v"].DataPropertyName = "Q_duration";
                    dataGridView2.Columns["lead02v"].DataPropertyName = "R_duration";
                    dataGridView2.Columns["lead03v"].DataPropertyName = "S_duration";
                    dataGridView2.Columns["lead01v"].HeaderText = "Q duration";
                    dataGridView2.Columns["lead02v"].HeaderText = "R duration";
                    dataGridView2.Columns["lead03v"].HeaderText = "S duration";
                    #endregion
                    dataGridView2.Columns["lead04v"].DataPropertyName = "lead04v";
                    dataGridView2.Columns["lead05v"].DataPropertyName = "lead05v";
                    dataGridView2.Columns["lead06v"].DataPropertyName = "lead06v";
                    dataGridView2.Columns["lead07v"].DataPropertyName = "lead07v";
                    dataGridView2.Columns["lead08v"].DataPropertyName = "lead08v";
                    dataGridView2.Columns["lead09v"].DataPropertyName = "lead09v";
                    dataGridView2.Columns["lead10v"].DataPropertyName = "lead10v";
                    dataGridView2.Columns["lead11v"].DataPropertyName = "lead11v";
                    dataGridView2.Columns["lead12v"].DataPropertyName = "lead12v";
                    // Each row in this layout is one lead, so the other nine lead columns have no
                    // data and are hidden.
                    dataGridView2.Columns["lead04v"].Visible = false;
                    dataGridView2.Columns["lead05v"].Visible = false;
                    dataGridView2.Columns["lead06v"].Visible = false;
                    dataGridView2.Columns["lead07v"].Visible = false;
                    dataGridView2.Columns["lead08v"].Visible = false;
                    dataGridView2.Columns["lead09v"].Visible = false;
                    dataGridView2.Columns["lead10v"].Visible = false;
                    dataGridView2.Columns["lead11v"].Visible = false;
                    dataGridView2.Columns["lead12v"].Visible = false;
                    dataGridView2.Columns["record_line2"].DataPropertyName = "record_line";
                    dataGridView2.Columns["wave_code2"].DataPropertyName = "wave_code";
                    // The hidden duration_code column now holds the row's lead code, such as
                    // lead05v, which the transformation save uses to pick the PartTwo column and
                    // RunDataBindingCompleteEvent2 parses into a lead number.
                    dataGridView2.Columns["duration_code"].DataPropertyName = "lead_code";
                    dataGridView2.Columns["duration_type_name"].DataPropertyName = "lead_type_name";
                    dataGridView2.Columns["aid2"].DataPropertyName = "aid";
                    dataGridView2.Columns["sequence2"].DataPropertyName = "sequence";
                    break;
            }
        }

        /// <summary>
        /// Saves silently, copies the state to chk_warning_color2, and reloads so the colouring
        /// pass adds or drops the pink highlights. Turning the box on after construction needs a
        /// verified license row: otherwise the license form is shown, the row is read again, and if
        /// it is still unverified the box is unchecked and this call returns.
        /// </summary>
        private void chk_warning_color_CheckedChanged(object sender, EventArgs e)
        {
            SaveGridViewData(false);

            // When the value differs this fires chk_warning_color2_CheckedChanged, which assigns
            // the same value back; an unchanged value raises no event, so the two handlers do not
            // loop.
            chk_warning_color2.Checked = chk_warning_color.Checked;

            if (chk_warning_color.Checked)
            {
                if (initial_load_time > 0)
                {
                    if (!if_verify_this_ThirdParty_license(true))
                    {
                        // Setting false re-enters this handler with the box off, which saves,
                        // mirrors and reloads; this outer call then returns at the next line
                        // without a second reload. If the dialog verified the license, Checked
                        // stays true and the reload below runs.
                        chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
                        if (!chk_warning_color.Checked) //if verify fail
                            return;
                    }
                }
            }

            // The reload rebinds both grids, whose DataBindingComplete handlers repaint with or
            // without the tolerance check.
            LoadGridViewData();
        }

        /// <summary>
        /// Counterpart for the Part Two tab: copies its state to chk_warning_color, which fires
        /// that box's handler when the value changes, then applies the same license rule to
        /// chk_warning_color.
        /// </summary>
        private void chk_warning_color2_CheckedChanged(object sender, EventArgs e)
        {
            SaveGridViewData(false);

            chk_warning_color.Checked = chk_warning_color2.Checked;

            if (chk_warning_color.Checked)
            {
                if (initial_load_time > 0)
                {
                    if (!if_verify_this_ThirdParty_license(true))
                    {
                        // Unchecking chk_warning_color here fires its handler, which also unchecks
                        // this box through its mirror step.
                        chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
                        if (!chk_warning_color.Checked) //if verify fail
                            return;
                    }
                }
            }

            LoadGridViewData();
        }

        #endregion

        #region IPageControl Members
        /// <summary>
        /// Host-supplied callback raised by the IsDataVisible setter whenever the data and result
        /// panels are swapped.
        /// </summary>
        public DataVisibleChangedHandler DataVisibleChanged { get; set; }

        /// <summary>
        /// Raised after cell edits and value changes in the grids and after a timer-driven reload
        /// that found rows; it carries no arguments, so listeners read the properties they need.
        /// </summary>
        public event DataGridViewValueChangedHandler DataGridViewValueChanged;

        /// <summary>
        /// Reads the radio directly; true in Digital mode, which is also the designer's starting
        /// state.
        /// </summary>
        public bool IsDigitalSelected
        {
            get { return radioDigital.Checked; }
        }

        /// <summary>
        /// True while the data panel is shown. The private setter shows exactly one of panelData
        /// and panelResult; ShowTestingResult sets it false and the close button sets it true.
        /// </summary>
        public bool IsDataVisible
        {
            get
            {
                return panelData.Visible;
            }
            private set
            {
                panelData.Visible = value;
                panelResult.Visible = !value;
                if (DataVisibleChanged != null)
                {
                    DataVisibleChanged();
                }
            }
        }

        /// <summary>
        /// True only when every input cell of both grids is blank. Part one inputs are columns 0 to
        /// 3.
        /// </summary>
        public bool IsDataEmpty
        {
            get
            {
                #region "Part 1"
                // Columns 0 to 3 of every Part One row are scanned; the first non-blank cell ends
                // the scan with false.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells[j].Value.ToString().Trim()))
                            return false;
                    }
                }
                #endregion

                #region "Part 2"
                // In the normal layout there are 12 lead columns starting at 0, so j runs 0 to 11.
                // In the transformed layout there are 3 duration columns starting at 0, so j runs
                // 0 to 2. These ranges must match the offsets in RunDataBindingCompleteEvent2.
                int startIdx = 0;
                int endIdx = startIdx + (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo" ? 12 : 3);
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    for (int j = startIdx; j < endIdx; j++)
                    {
                        if (dataGridView2.Rows[i].Cells[j].Value != null && (!string.IsNullOrEmpty(dataGridView2.Rows[i].Cells[j].Value.ToString().Trim())))
                            return false;
                    }
                }
                #endregion

                // Reached only when every scanned cell in both grids was blank.
                return true;
            }
        }

        /// <summary>
        /// Live state of checkBox_exclude; CheckInputDataComplete reads it for each lead it checks.
        /// </summary>
        public bool IsExcluded
        {
            get
            {
                return checkBox_exclude.Checked;
            }
        }

        /// <summary>
        /// Indices 2 to 5 are the 0-based lead positions of lead03v to lead06v, headed III, aVR,
        /// aVL and aVF, the leads named in checkBox_exclude's text. CheckInputDataComplete uses
        /// this for the normal Part Two layout only.
        /// </summary>
        public bool IsExcludedColIdx(int colIdx)
        {
            return (colIdx >= 2 && colIdx <= 5);
        }

        /// <summary>
        /// Steps run in this order and each failure ends the call: silent save, completeness check
        /// on the stored data, license check with dialog, then the aid02_test_report steps. The
        /// chosen mode, the analog result type and the exclusion flag are first copied into
        /// CTS_CSE_HoldingCurrentSelectedValue, where the report steps can read them. On success
        /// the testing name gets a mode suffix and the result page is shown.
        /// </summary>
        public void onCompare()
        {
            // Saved first because CheckInputDataComplete reads the database, not the grids.
            SaveGridViewData(false);

            if (!CheckInputDataComplete())
            {
                MessageBox.Show("Error: the testing data is not complete", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog may verify the license, but the false result still ends this run, so the
            // compare has to be started again.
            if (!if_verify_this_ThirdParty_license(true))
            {
                return;
            }

            ArrayList SQLarrays = new ArrayList();
            #region "Step 1 - Insert Answer Data"
            string testingDataResultMethod = "";
            // Cleared so a Digital run does not carry the type from an earlier Analog run.
            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type = "";
            if (radioDigital.Checked)
            {
                testingDataResultMethod = "Digital";
            }
            if (radioAnalog.Checked)
            {
                testingDataResultMethod = "Analog";
                // One of "average", "individual" or "individual2", the values set by
                // InitAnalogResultTypeCombo.
                CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type = combAnalogResultType.SelectedValue.ToString();
            }

            CTS_CSE_HoldingCurrentSelectedValue.IsExcluded = checkBox_exclude.Checked;

            // Each step returns an empty string on success and error text otherwise; the steps
            // after the first error are skipped.
            string errmsg1 = aid02_test_report.master_line_process_step01_part_one(testingDataResultMethod);
            if (errmsg1 != "")
            {
                MessageBox.Show("step1 part one error:" + errmsg1);
                return;
            }

            string errmsg2 = aid02_test_report.master_line_process_step01_part_two(testingDataResultMethod);
            if (errmsg2 != "")
            {
                MessageBox.Show("step1 part two error:" + errmsg2);
                return;
            }

            #endregion

            #region "Step 2 - Query Individual Result"
            // Runs only after both parts of step 1 succeeded.
            string errmsg3 = aid02_test_report.master_line_process_step02();
            if (errmsg3 != "")
            {
                MessageBox.Show("step2 error:" + errmsg3);
                return;
            }
            #endregion

            #region "Step 3 - Compare Result Master Line Data"
            string errmsg4 = aid02_test_report.master_line_process_step03();
            if (errmsg4 != "")
            {
                MessageBox.Show("step3 part two error:" + errmsg4);
                return;
            }

            //add the (Digital) / (Analog)
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Digital)", "");
            // Any earlier suffix is stripped before the new one is added, so repeated compares
            // keep a single suffix: "Run A (Digital)" becomes "Run A" and then "Run A (Analog)"
            // after an Analog compare.
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Analog)", "");
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + " (" + testingDataResultMethod + ")";
            #endregion

            #region "Step 4 - Show Testing Result"
            // Hides the data panel and loads the result page.
            ShowTestingResult();
            #endregion
        }

        /// <summary>
        /// After a Yes, blanks the input values of every row currently shown on the selected tab,
        /// so the active filters decide which rows are cleared. On success the grids are reloaded
        /// and a message shown; a failed batch shows nothing.
        /// </summary>
        public void onClear()
        {
            if (MessageBox.Show("Confirm To Clear Current Displaying Data?", general.ToolName, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            ArrayList SQLarrays = new ArrayList();

            // The tab index as text picks the table: "0" clears PartOne inputs, "1" clears
            // PartTwo.
            switch (tabControl1.SelectedIndex.ToString())
            {
                case "0":
                    for (int rowIndex = 0; rowIndex < dataGridView1.Rows.Count; rowIndex = rowIndex + 1)
                    {
                        // The grid row's hidden key columns identify the stored row to blank.
                        string wave_code = dataGridView1["wave_code", rowIndex].Value.ToString();
                        string record_line = dataGridView1["record_line", rowIndex].Value.ToString();
                        string pms_ms_input = "";
                        string record_line2 = "";
                        string wave_code2 = "";
                        string duration_ms_input = "";
                        string u_wordFilePath = general.eJetMicro_SystemVariable_null_string();
                        string u_excelFilePath = general.eJetMicro_SystemVariable_null_string();
                        string tmpSQL = db_aid02_test_PartOne.update(u_wordFilePath, wave_code, record_line, pms_ms_input, record_line2, wave_code2, duration_ms_input, u_excelFilePath);
                        SQLarrays.Add(tmpSQL);
                    }
                    break;
                case "1":
                    for (int rowIndex = 0; rowIndex < dataGridView2.Rows.Count; rowIndex = rowIndex + 1)
                    {
                        string wave_code = dataGridView2["wave_code2", rowIndex].Value.ToString();
                        string record_line = dataGridView2["record_line2", rowIndex].Value.ToString();
                        // In the lead layout this cell holds a lead code such as lead05v rather
                        // than a duration code.
                        string duration_code = dataGridView2["duration_code", rowIndex].Value.ToString();
                        string lead01v = "";
                        string lead02v = "";
                        string lead03v = "";
                        string lead04v = "";
                        string lead05v = "";
                        string lead06v = "";
                        string lead07v = "";
                        string lead08v = "";
                        string lead09v = "";
                        string lead10v = "";
                        string lead11v = "";
                        string lead12v = "";
                        string u_wordFilePath = general.eJetMicro_SystemVariable_null_string();
                        string duration_type_name = general.eJetMicro_SystemVariable_null_string();
                        string u_excelFilePath = general.eJetMicro_SystemVariable_null_string();
                        string tmpSQL = db_aid02_test_PartTwo.update(u_wordFilePath, wave_code, record_line, duration_code, duration_type_name, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, u_excelFilePath);
                        // In the lead layout the duration_code column holds the lead code. A save
                        // there writes the lead's Q, R and S into PartTwo too, so those are blanked
                        // at that lead's column, the other columns left as they are.
                        if (IsTransformation)
                        {
                            tmpSQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, duration_code, duration_type_name, "", "", "", u_excelFilePath);
                            string[] leads = new string[12];
                            for (int leadIndex = 0; leadIndex < 12; leadIndex++)
                            {
                                leads[leadIndex] = (duration_code == string.Format("lead{0:00}v", leadIndex + 1)) ? "" : u_wordFilePath;
                            }
                            foreach (string qrsCode in new string[] { "Q_duration", "R_duration", "S_duration" })
                            {
                                SQLarrays.Add(db_aid02_test_PartTwo.update(u_wordFilePath, wave_code, record_line, qrsCode, duration_type_name, leads[0], leads[1], leads[2], leads[3], leads[4], leads[5], leads[6], leads[7], leads[8], leads[9], leads[10], leads[11], u_excelFilePath));
                            }
                        }
                        // Queued after the three PartTwo statements in the lead layout, or on its
                        // own in the normal layout.
                        SQLarrays.Add(tmpSQL);
                    }
                    break;
            }

            // Reloads only after a successful batch; otherwise the grids keep showing the old
            // values.
            if (DBfunc.DB_doCommandS((string[])SQLarrays.ToArray(typeof(string))) == "")
            {
                LoadGridViewData();
                MessageBox.Show("Data Clear!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same save as the silent ones, but reports "Data Saved!" or the collected input messages.
        /// </summary>
        public void onSave()
        {
            SaveGridViewData(true);
        }
        #endregion

        #region "InitData"
        /// <summary>
        /// Reads the tab index written by tabControl1_SelectedIndexChanged; with no row aid=1 the
        /// designer's tab 0 stays selected.
        /// </summary>
        private void InitMainTabCtrl()
        {
            DataView dv2 = DBfunc.db_getDV(" select * from current_selected_doc where aid=1 ");
            if (dv2.Count > 0)
            {
                int selectedTabIndex = Convert.ToInt32(DBfunc.DBNull_str(dv2[0]["selected_tab_index"], ""));
                tabControl1.SelectedIndex = selectedTabIndex;
            }
        }

        /// <summary>
        /// Rebuilds the wave combo: "All" with an empty value first, then every wave code with
        /// type_code '1' in sequence order, with 'CAL50000' left out unless NeedTestCAL50000 is
        /// set. Display text and value are both the wave code. The grids are reloaded only when at
        /// least one code was found.
        /// </summary>
        private void InitWaveformRecordCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Display", typeof(string)));
            dt.Columns.Add(new DataColumn("Id", typeof(string)));

            comb_wave_code.DataSource = dt;
            comb_wave_code.DisplayMember = "Display";
            comb_wave_code.ValueMember = "Id";

            string sql = " select *  from wave_code  where type_code='1'  order by sequence ";
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                sql = " select *  from wave_code  where type_code='1'  and wave_code <> 'CAL50000'  order by sequence ";
            }
            DataView dv = DBfunc.db_getDV(sql);

            dt.Rows.Add(dt.NewRow());
            dt.Rows[0][0] = "All";
            // The empty value is what the query builders receive when "All" is chosen.
            dt.Rows[0][1] = "";

            for (int i = 0; i < dv.Count; i++)
            {
                dt.Rows.Add(dt.NewRow());
                dt.Rows[i + 1][0] = DBfunc.DBNull_str(dv[i]["wave_code"], "");
                dt.Rows[i + 1][1] = DBfunc.DBNull_str(dv[i]["wave_code"], "");
            }

            if (dv.Count > 0)
            {
                // Index 0 is the "All" entry.
                comb_wave_code.SelectedIndex = 0;
                LoadGridViewData();
            }
        }

        private void InitAnalogRecordLineCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Display", typeof(string)));
            dt.Columns.Add(new DataColumn("Id", typeof(string)));

            comboAnalogRecordLine.DataSource = dt;
            comboAnalogRecordLine.DisplayMember = "Display";
            comboAnalogRecordLine.ValueMember = "Id";

            dt.Rows.Add(dt.NewRow());
            dt.Rows[0][0] = "All";
            dt.Rows[0][1] = "";
            for (int rowIndex = 0; rowIndex < 5; rowIndex++)
            {
                dt.Rows.Add(dt.NewRow());
                // Display text counts from 1, and the value is the same number as text.
                dt.Rows[rowIndex + 1][0] = "Record Line " + (rowIndex + 1).ToString();
                dt.Rows[rowIndex + 1][1] = (rowIndex + 1).ToString();
            }

            comboAnalogRecordLine.SelectedIndex = 0;
            LoadGridViewData();
        }

        /// <summary>
        /// Fills the Part Two filter combo from duration_code in the normal layout or from
        /// lead_code in the transformed one, using each table's own name and code columns, with
        /// "All" first. onSwitchCoulmnRowClick calls it again after each layout switch.
        /// </summary>
        private void InitDurationCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Display", typeof(string)));
            dt.Columns.Add(new DataColumn("Id", typeof(string)));

            comboDurationCode.DataSource = dt;
            comboDurationCode.DisplayMember = "Display";
            comboDurationCode.ValueMember = "Id";

            string sql = "";
            string DBColumnDisplay = "";
            string DBColumnValue = "";
            // The column names differ between the two code tables, so the query and the columns to
            // read are chosen together.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    sql = " select *  from duration_code  order by sequence ";
                    DBColumnDisplay = "duration_name";
                    DBColumnValue = "duration_code";
                    break;
                case "aid02_test_PartTwo_transformation":
                    sql = " select *  from lead_code  order by sequence ";
                    DBColumnDisplay = "lead_name";
                    DBColumnValue = "lead_code";
                    break;
            }
            DataView dv = DBfunc.db_getDV(sql);

            dt.Rows.Add(dt.NewRow());
            dt.Rows[0][0] = "All";
            dt.Rows[0][1] = "";

            for (int i = 0; i < dv.Count; i++)
            {
                dt.Rows.Add(dt.NewRow());
                dt.Rows[i + 1][0] = DBfunc.DBNull_str(dv[i][DBColumnDisplay], "");
                dt.Rows[i + 1][1] = DBfunc.DBNull_str(dv[i][DBColumnValue], "");
            }

            if (dv.Count > 0)
            {
                comboDurationCode.SelectedIndex = 0;
                LoadGridViewData();
            }
        }

        /// <summary>
        /// Fixed list of three analog result methods. It does not reload the grids because the grid
        /// queries never read it; only onCompare does.
        /// </summary>
        private void InitAnalogResultTypeCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Display", typeof(string)));
            dt.Columns.Add(new DataColumn("Id", typeof(string)));

            combAnalogResultType.DataSource = dt;
            combAnalogResultType.DisplayMember = "Display";
            combAnalogResultType.ValueMember = "Id";

            dt.Rows.Add(dt.NewRow());
            dt.Rows[0][0] = "Analog Average Result";
            dt.Rows[0][1] = "average";

            dt.Rows.Add(dt.NewRow());
            dt.Rows[1][0] = "Analog Individual Method I Result";
            dt.Rows[1][1] = "individual";

            dt.Rows.Add(dt.NewRow());
            dt.Rows[2][0] = "Analog Individual Method II Result";
            dt.Rows[2][1] = "individual2";

            // The first entry, "average", is the default.
            combAnalogResultType.SelectedIndex = 0;
        }
        #endregion

        #region "LoadGridViewData"
        /// <summary>
        /// Puts the current wave code, mode and record line into the Part One query text; a null
        /// selection becomes an empty string. RunDataBindingCompleteEvent1 builds the same query
        /// inline, and its row headers rely on getting the same rows in the same order.
        /// </summary>
        private string GetTestingDataQueryFilterPartOne()
        {
            string wave_code = comb_wave_code.SelectedValue != null ? comb_wave_code.SelectedValue.ToString() : "";

            string TestingDataResultMethod = "";
            if (radioDigital.Checked)
            {
                TestingDataResultMethod = "Digital";
            }
            if (radioAnalog.Checked)
            {
                TestingDataResultMethod = "Analog";
            }

            // The record line is passed in Digital mode too; switching mode through the radios
            // resets it to "All".
            string analog_record_line = "";
            if (comboAnalogRecordLine.SelectedValue != null)
            {
                analog_record_line = comboAnalogRecordLine.SelectedValue.ToString();
            }

            return db_aid02_test_PartOne.test_search(wave_code, TestingDataResultMethod, analog_record_line);
        }

        /// <summary>
        /// Same inputs plus the duration or lead filter, sent to the query builder of the current
        /// layout. An unknown layout gives an empty query.
        /// </summary>
        private string GetTestingDataQueryFilterPartTwo()
        {
            string wave_code = comb_wave_code.SelectedValue != null ? comb_wave_code.SelectedValue.ToString() : "";

            string testingDataResultMethod = "";
            if (radioDigital.Checked)
            {
                testingDataResultMethod = "Digital";
            }
            if (radioAnalog.Checked)
            {
                testingDataResultMethod = "Analog";
            }

            string analog_record_line = "";
            if (comboAnalogRecordLine.SelectedValue != null)
            {
                analog_record_line = comboAnalogRecordLine.SelectedValue.ToString();
            }

            string duration_code = "";
            if (comboDurationCode.SelectedValue != null)
            {
                duration_code = comboDurationCode.SelectedValue.ToString();
            }

            switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    return db_aid02_test_PartTwo.test_search(wave_code, duration_code, testingDataResultMethod, analog_record_line);
                case "aid02_test_PartTwo_transformation":
                    return db_aid02_test_PartTwo_transformation.test_search(wave_code, duration_code, testingDataResultMethod, analog_record_line);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Binds both grids to fresh query results and returns their combined row count. Rebinding
        /// drops unsaved cell edits, which is why every handler that changes a filter saves first.
        /// The new binding leads to DataBindingComplete, whose handlers repaint the grids.
        /// </summary>
        private int LoadGridViewData()
        {
            #region "Testing Part One, PD ms, PRI ms, QRSD ms, QT ms"
            DataView dv1 = DBfunc.db_getDV(GetTestingDataQueryFilterPartOne());
            dataGridView1.DataSource = dv1;
            #endregion

            #region "Testing Part Two, Q duration, R duration, S duration"
            DataView dv2 = DBfunc.db_getDV(GetTestingDataQueryFilterPartTwo());
            dataGridView2.DataSource = dv2;
            #endregion

            // timer1_Tick treats zero rows as a failed reload and keeps the request pending.
            return dv1.Count + dv2.Count;
        }
        #endregion

        #region "SaveGridViewData"
        /// <summary>
        /// Builds one batch, Part Two statements for the current layout first and then one PartOne
        /// update per dataGridView1 row, and runs it. Each entered value goes through
        /// error_message.ui_saved_message; a non-empty reply blanks that value before saving and
        /// adds the reply to the message once. The messages are shown only when if_show_message is
        /// set, while a database failure is always shown.
        /// </summary>
        private void SaveGridViewData(bool if_show_message)
        {
            ArrayList SQLarrays = new ArrayList();
            string SQL = "";
            string u_wordFilePath = general.eJetMicro_SystemVariable_null_string();
            string u_excelFilePath = general.eJetMicro_SystemVariable_null_string();
            StringBuilder error_message_strbld = new StringBuilder();
            #region "part_two"
            // Only the two known layouts add Part Two statements; any other table name leaves that
            // part out.
            if (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo")
            {
                error_message_strbld = DoSaveGridViewDataTest(ref SQLarrays);
            }
            if (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo_transformation")
            {
                error_message_strbld = DoSaveGridViewDataTestTransformation(ref SQLarrays);
            }
            #endregion

            #region "part_one"
            // One update per grid row, keyed by its hidden wave_code and record_line cells.
            for (int rowIndex = 0; rowIndex < dataGridView1.Rows.Count; rowIndex = rowIndex + 1)
            {
                string wave_code = dataGridView1["wave_code", rowIndex].Value.ToString();
                string record_line = dataGridView1["record_line", rowIndex].Value.ToString();
                string pms_ms_input = dataGridView1["PD_ms_input", rowIndex].Value.ToString();
                // An empty reply accepts the value as typed; any other reply is the text to show,
                // and the value is saved blank.
                var tmp1 = error_message.ui_saved_message(pms_ms_input);
                if (tmp1 != "")
                {
                    pms_ms_input = "";
                    // IndexOf == -1 keeps each distinct message once, however many cells trigger
                    // it.
                    if (error_message_strbld.ToString().IndexOf(tmp1) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp1);
                    }
                }
                string record_line2 = dataGridView1["PRI_ms_input", rowIndex].Value.ToString();
                var tmp2 = error_message.ui_saved_message(record_line2);
                if (tmp2 != "")
                {
                    record_line2 = "";
                    if (error_message_strbld.ToString().IndexOf(tmp2) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp2);
                    }
                }
                string wave_code2 = dataGridView1["QRSD_ms_input", rowIndex].Value.ToString();
                var tmp3 = error_message.ui_saved_message(wave_code2);
                if (tmp3 != "")
                {
                    wave_code2 = "";
                    if (error_message_strbld.ToString().IndexOf(tmp3) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp3);
                    }
                }
                string pms_duration_ms_input = dataGridView1["QT_ms_input", rowIndex].Value.ToString();
                var tmp4 = error_message.ui_saved_message(pms_duration_ms_input);
                if (tmp4 != "")
                {
                    pms_duration_ms_input = "";
                    if (error_message_strbld.ToString().IndexOf(tmp4) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp4);
                    }
                }
                // Refreshed per row with the same filler as at the top.
                u_excelFilePath = general.eJetMicro_SystemVariable_null_string();
                u_wordFilePath = general.eJetMicro_SystemVariable_null_string();

                // Positional slots: PD, PRI, QRSD, QT, as in btn_build_testing_data_Click and
                // onClear.
                SQL = db_aid02_test_PartOne.update(u_wordFilePath, wave_code, record_line, pms_ms_input, record_line2, wave_code2, pms_duration_ms_input, u_excelFilePath);
                SQLarrays.Add(SQL);
            }
            #endregion

            // Part Two and Part One go to the database in one call, and the result reports on the
            // batch as a whole.
            String sqlResult = DBfunc.DB_doCommandS((string[])SQLarrays.ToArray(typeof(string)));

            if (sqlResult == "")
            {
                if (if_show_message)
                {
                    // When any value was rejected, the collected messages replace "Data Saved!",
                    // although the accepted values were still written.
                    if (error_message_strbld.ToString() == "")
                    {
                        MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(error_message_strbld.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("update fail=" + sqlResult);
            }
        }

        /// <summary>
        /// Saves the normal layout, where each row is one duration code with twelve lead values.
        /// For every lead it queues an update of that lead's transformation row, with the value in
        /// the Q, R or S slot matching the row's duration code and filler in the other two, then
        /// queues the row itself for PartTwo: thirteen statements per grid row. Example: an
        /// R_duration row with lead05v = 88 updates the lead05v transformation row with filler,
        /// "88", filler. A duration code other than Q, R or S sends filler in all three slots.
        /// </summary>
        private StringBuilder DoSaveGridViewDataTest(ref ArrayList SQLarrays)
        {
            string SQL = "";
            string u_wordFilePath = general.eJetMicro_SystemVariable_null_string();
            // wave_code2 is only filler here, passed in the slot that onClear fills with
            // duration_type_name.
            string wave_code2 = general.eJetMicro_SystemVariable_null_string();
            string u_excelFilePath = general.eJetMicro_SystemVariable_null_string();
            string lead01v_T = general.eJetMicro_SystemVariable_null_string();
            string lead02v_T = general.eJetMicro_SystemVariable_null_string();
            string lead03v_T = general.eJetMicro_SystemVariable_null_string();
            StringBuilder error_message_strbld = new StringBuilder();
            string tmp0 = "";
            // One grid row per duration code under the current filters.
            for (int rowIndex = 0; rowIndex < dataGridView2.Rows.Count; rowIndex = rowIndex + 1)
            {
                // lead02v_T_type carries the lead code, lead01v to lead12v, that keys each
                // transformation update.
                string lead02v_T_type = "";
                string wave_code = dataGridView2["wave_code2", rowIndex].Value.ToString();
                string record_line = dataGridView2["record_line2", rowIndex].Value.ToString();
                string duration_code = dataGridView2["duration_code", rowIndex].Value.ToString();
                string lead01v = dataGridView2["lead01v", rowIndex].Value.ToString();
                // Each lead is checked on its own, so one rejected value blanks only that lead, in
                // both tables.
                tmp0 = error_message.ui_saved_message(lead01v);
                if (tmp0 != "")
                {
                    lead01v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead01v";
                // All three slots are reset before each lead so only the matching duration slot
                // carries the value.
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead01v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead01v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead01v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead02v = dataGridView2["lead02v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead02v);
                if (tmp0 != "")
                {
                    lead02v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead02v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead02v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead02v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead02v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead03v = dataGridView2["lead03v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead03v);
                if (tmp0 != "")
                {
                    lead03v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead03v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead03v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead03v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead03v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead04v = dataGridView2["lead04v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead04v);
                if (tmp0 != "")
                {
                    lead04v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead04v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead04v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead04v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead04v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead05v = dataGridView2["lead05v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead05v);
                if (tmp0 != "")
                {
                    lead05v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead05v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead05v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead05v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead05v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead06v = dataGridView2["lead06v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead06v);
                if (tmp0 != "")
                {
                    lead06v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead06v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead06v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead06v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead06v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead07v = dataGridView2["lead07v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead07v);
                if (tmp0 != "")
                {
                    lead07v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead07v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead07v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead07v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead07v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead08v = dataGridView2["lead08v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead08v);
                if (tmp0 != "")
                {
                    lead08v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead08v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead08v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead08v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead08v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead09v = dataGridView2["lead09v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead09v);
                if (tmp0 != "")
                {
                    lead09v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead09v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead09v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead09v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead09v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead10v = dataGridView2["lead10v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead10v);
                if (tmp0 != "")
                {
                    lead10v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead10v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead10v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead10v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead10v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead11v = dataGridView2["lead11v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead11v);
                if (tmp0 != "")
                {
                    lead11v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead11v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead11v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead11v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead11v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                string lead12v = dataGridView2["lead12v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead12v);
                if (tmp0 != "")
                {
                    lead12v = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "lead12v";
                lead01v_T = general.eJetMicro_SystemVariable_null_string();
                lead02v_T = general.eJetMicro_SystemVariable_null_string();
                lead03v_T = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration")
                {
                    lead01v_T = lead12v;
                }
                if (duration_code == "R_duration")
                {
                    lead02v_T = lead12v;
                }
                if (duration_code == "S_duration")
                {
                    lead03v_T = lead12v;
                }
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

                // The full twelve-lead row, with rejected values already blanked, goes to PartTwo
                // last.
                SQL = db_aid02_test_PartTwo.update(u_wordFilePath, wave_code, record_line, duration_code, wave_code2, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, u_excelFilePath);
                SQLarrays.Add(SQL);
            }

            return error_message_strbld;
        }

        /// <summary>
        /// Saves the transformed layout, where each row is one lead carrying Q, R and S. For each
        /// of the three durations it queues a PartTwo update keyed by that duration code, with the
        /// value in the column named by the row's lead code and filler in the other eleven, then
        /// queues the row itself for the transformation table: four statements per grid row.
        /// Example: a lead03v row with R = 72 updates the R_duration PartTwo row with "72" in
        /// lead03v.
        /// </summary>
        private StringBuilder DoSaveGridViewDataTestTransformation(ref ArrayList SQLarrays)
        {
            string SQL = "";
            string u_wordFilePath = general.eJetMicro_SystemVariable_null_string();
            string wave_code2 = general.eJetMicro_SystemVariable_null_string();
            string u_excelFilePath = general.eJetMicro_SystemVariable_null_string();
            string lead01v_T = general.eJetMicro_SystemVariable_null_string();
            string lead02v_T = general.eJetMicro_SystemVariable_null_string();
            string lead03v_T = general.eJetMicro_SystemVariable_null_string();
            StringBuilder error_message_strbld = new StringBuilder();
            string tmp0 = "";
            string lead01v = general.eJetMicro_SystemVariable_null_string();
            string lead02v = general.eJetMicro_SystemVariable_null_string();
            string lead03v = general.eJetMicro_SystemVariable_null_string();
            string lead04v = general.eJetMicro_SystemVariable_null_string();
            string lead05v = general.eJetMicro_SystemVariable_null_string();
            string lead06v = general.eJetMicro_SystemVariable_null_string();
            string lead07v = general.eJetMicro_SystemVariable_null_string();
            string lead08v = general.eJetMicro_SystemVariable_null_string();
            string lead09v = general.eJetMicro_SystemVariable_null_string();
            string lead10v = general.eJetMicro_SystemVariable_null_string();
            string lead11v = general.eJetMicro_SystemVariable_null_string();
            string lead12v = general.eJetMicro_SystemVariable_null_string();
            // One grid row per lead under the current filters.
            for (int rowIndex = 0; rowIndex < dataGridView2.Rows.Count; rowIndex = rowIndex + 1)
            {
                string wave_code = dataGridView2["wave_code2", rowIndex].Value.ToString();
                string record_line = dataGridView2["record_line2", rowIndex].Value.ToString();
                // Holds the lead code, because switch_datagrid_columnName binds this column to
                // lead_code in this layout.
                string duration_code = dataGridView2["duration_code", rowIndex].Value.ToString();
                string lead02v_T_type = "";

                lead01v_T = dataGridView2["lead01v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead01v_T);
                if (tmp0 != "")
                {
                    lead01v_T = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                // The PartTwo row to update is chosen by duration code: Q first, then R and S.
                lead02v_T_type = "Q_duration";
                // All twelve are reset so only the lead matching duration_code carries the value;
                // a lead code outside lead01v to lead12v leaves every slot at filler.
                lead01v = general.eJetMicro_SystemVariable_null_string();
                lead02v = general.eJetMicro_SystemVariable_null_string();
                lead03v = general.eJetMicro_SystemVariable_null_string();
                lead04v = general.eJetMicro_SystemVariable_null_string();
                lead05v = general.eJetMicro_SystemVariable_null_string();
                lead06v = general.eJetMicro_SystemVariable_null_string();
                lead07v = general.eJetMicro_SystemVariable_null_string();
                lead08v = general.eJetMicro_SystemVariable_null_string();
                lead09v = general.eJetMicro_SystemVariable_null_string();
                lead10v = general.eJetMicro_SystemVariable_null_string();
                lead11v = general.eJetMicro_SystemVariable_null_string();
                lead12v = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "lead01v")
                {
                    lead01v = lead01v_T;
                }
                if (duration_code == "lead02v")
                {
                    lead02v = lead01v_T;
                }
                if (duration_code == "lead03v")
                {
                    lead03v = lead01v_T;
                }
                if (duration_code == "lead04v")
                {
                    lead04v = lead01v_T;
                }
                if (duration_code == "lead05v")
                {
                    lead05v = lead01v_T;
                }
                if (duration_code == "lead06v")
                {
                    lead06v = lead01v_T;
                }
                if (duration_code == "lead07v")
                {
                    lead07v = lead01v_T;
                }
                if (duration_code == "lead08v")
                {
                    lead08v = lead01v_T;
                }
                if (duration_code == "lead09v")
                {
                    lead09v = lead01v_T;
                }
                if (duration_code == "lead10v")
                {
                    lead10v = lead01v_T;
                }
                if (duration_code == "lead11v")
                {
                    lead11v = lead01v_T;
                }
                if (duration_code == "lead12v")
                {
                    lead12v = lead01v_T;
                }
                SQL = db_aid02_test_PartTwo.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, u_excelFilePath);
                SQLarrays.Add(SQL);

                lead02v_T = dataGridView2["lead02v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead02v_T);
                if (tmp0 != "")
                {
                    lead02v_T = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "R_duration";
                lead01v = general.eJetMicro_SystemVariable_null_string();
                lead02v = general.eJetMicro_SystemVariable_null_string();
                lead03v = general.eJetMicro_SystemVariable_null_string();
                lead04v = general.eJetMicro_SystemVariable_null_string();
                lead05v = general.eJetMicro_SystemVariable_null_string();
                lead06v = general.eJetMicro_SystemVariable_null_string();
                lead07v = general.eJetMicro_SystemVariable_null_string();
                lead08v = general.eJetMicro_SystemVariable_null_string();
                lead09v = general.eJetMicro_SystemVariable_null_string();
                lead10v = general.eJetMicro_SystemVariable_null_string();
                lead11v = general.eJetMicro_SystemVariable_null_string();
                lead12v = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "lead01v")
                {
                    lead01v = lead02v_T;
                }
                if (duration_code == "lead02v")
                {
                    lead02v = lead02v_T;
                }
                if (duration_code == "lead03v")
                {
                    lead03v = lead02v_T;
                }
                if (duration_code == "lead04v")
                {
                    lead04v = lead02v_T;
                }
                if (duration_code == "lead05v")
                {
                    lead05v = lead02v_T;
                }
                if (duration_code == "lead06v")
                {
                    lead06v = lead02v_T;
                }
                if (duration_code == "lead07v")
                {
                    lead07v = lead02v_T;
                }
                if (duration_code == "lead08v")
                {
                    lead08v = lead02v_T;
                }
                if (duration_code == "lead09v")
                {
                    lead09v = lead02v_T;
                }
                if (duration_code == "lead10v")
                {
                    lead10v = lead02v_T;
                }
                if (duration_code == "lead11v")
                {
                    lead11v = lead02v_T;
                }
                if (duration_code == "lead12v")
                {
                    lead12v = lead02v_T;
                }
                SQL = db_aid02_test_PartTwo.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, u_excelFilePath);
                SQLarrays.Add(SQL);

                lead03v_T = dataGridView2["lead03v", rowIndex].Value.ToString();
                tmp0 = error_message.ui_saved_message(lead03v_T);
                if (tmp0 != "")
                {
                    lead03v_T = "";
                    if (error_message_strbld.ToString().IndexOf(tmp0) == -1)
                    {
                        error_message_strbld = error_message_strbld.Append(tmp0);
                    }
                }
                lead02v_T_type = "S_duration";
                lead01v = general.eJetMicro_SystemVariable_null_string();
                lead02v = general.eJetMicro_SystemVariable_null_string();
                lead03v = general.eJetMicro_SystemVariable_null_string();
                lead04v = general.eJetMicro_SystemVariable_null_string();
                lead05v = general.eJetMicro_SystemVariable_null_string();
                lead06v = general.eJetMicro_SystemVariable_null_string();
                lead07v = general.eJetMicro_SystemVariable_null_string();
                lead08v = general.eJetMicro_SystemVariable_null_string();
                lead09v = general.eJetMicro_SystemVariable_null_string();
                lead10v = general.eJetMicro_SystemVariable_null_string();
                lead11v = general.eJetMicro_SystemVariable_null_string();
                lead12v = general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "lead01v")
                {
                    lead01v = lead03v_T;
                }
                if (duration_code == "lead02v")
                {
                    lead02v = lead03v_T;
                }
                if (duration_code == "lead03v")
                {
                    lead03v = lead03v_T;
                }
                if (duration_code == "lead04v")
                {
                    lead04v = lead03v_T;
                }
                if (duration_code == "lead05v")
                {
                    lead05v = lead03v_T;
                }
                if (duration_code == "lead06v")
                {
                    lead06v = lead03v_T;
                }
                if (duration_code == "lead07v")
                {
                    lead07v = lead03v_T;
                }
                if (duration_code == "lead08v")
                {
                    lead08v = lead03v_T;
                }
                if (duration_code == "lead09v")
                {
                    lead09v = lead03v_T;
                }
                if (duration_code == "lead10v")
                {
                    lead10v = lead03v_T;
                }
                if (duration_code == "lead11v")
                {
                    lead11v = lead03v_T;
                }
                if (duration_code == "lead12v")
                {
                    lead12v = lead03v_T;
                }
                SQL = db_aid02_test_PartTwo.update(u_wordFilePath, wave_code, record_line, lead02v_T_type, wave_code2, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, u_excelFilePath);
                SQLarrays.Add(SQL);

                // The transformation row itself, with any rejected durations already blanked.
                SQL = db_aid02_test_PartTwo_transformation.update(u_wordFilePath, wave_code, record_line, duration_code, wave_code2, lead01v_T, lead02v_T, lead03v_T, u_excelFilePath);
                SQLarrays.Add(SQL);

            }

            return error_message_strbld;
        }
        #endregion

        #region "ShowTestingResults"
        /// <summary>
        /// Swaps to the result panel and points webBrowserResult at the address from
        /// general.http_start_location() with testing_master_aid=2. The master aid is fixed at "2".
        /// </summary>
        private void ShowTestingResult()
        {
            IsDataVisible = false;

            string masterAID = "2";
            string URL = general.http_start_location() + "?testing_master_aid=" + masterAID;
            if (general.IsNumeric(masterAID))
            {
                this.webBrowserResult.DocumentText = "";
                this.webBrowserResult.Navigate(URL);
            }
        }
        #endregion

        #region "RunDataBindingCompleteEvents"
        /// <summary>
        /// Paints dataGridView1. Row headers show the wave code and, in Analog mode, the record
        /// line. Every cell is then coloured: blank light blue, non-numeric text yellow, numbers
        /// ghost white, and numbers outside tolerance pink when the warning box is on.
        /// </summary>
        private void RunDataBindingCompleteEvent1()
        {
            string wave_code = comb_wave_code.SelectedValue != null ? comb_wave_code.SelectedValue.ToString() : "";

            string TestingDataResultMethod = "";
            if (radioDigital.Checked)
            {
                TestingDataResultMethod = "Digital";
            }
            if (radioAnalog.Checked)
            {
                TestingDataResultMethod = "Analog";
            }

            string analog_record_line = "";
            if (comboAnalogRecordLine.SelectedValue != null)
            {
                analog_record_line = comboAnalogRecordLine.SelectedValue.ToString();
            }

            // Same query as GetTestingDataQueryFilterPartOne, so row n of this view matches row n
            // of the grid; headers and wave codes are read by index.
            DataView dv2 = DBfunc.db_getDV(db_aid02_test_PartOne.test_search(wave_code, TestingDataResultMethod, analog_record_line));
            for (int rowIndex = 0; rowIndex < dataGridView1.Rows.Count; rowIndex = rowIndex + 1)
            {
                // Example: wave A1, record 2 in Analog mode gives " [A1]   [Record 2]   "; in
                // Digital mode only " [A1] ".
                string tempStr = "  [Record " + DBfunc.DBNull_str(dv2[rowIndex]["record_line"], "") + "]   ";
                if (radioDigital.Checked) {
                    tempStr = "";
                }
                string tempStr2 = " [" + DBfunc.DBNull_str(dv2[rowIndex]["wave_code"], "") + "] ";
                string tmp = tempStr2 + tempStr + "";
                dataGridView1.Rows[rowIndex].HeaderCell.Value = tmp;
            }

            for (int rowIndex = 0; rowIndex < dataGridView1.Rows.Count; rowIndex++)
            {
                // Every column is scanned, hidden ones included, though their colours do not show.
                for (int colIndex = 0; colIndex < dataGridView1.Columns.Count; colIndex++)
                {
                    // Text that general.IsNumeric rejects cannot be range-checked, so it is only
                    // coloured.
                    if (!general.IsNumeric(dataGridView1.Rows[rowIndex].Cells[colIndex].Value.ToString()))
                    {
                        if (dataGridView1.Rows[rowIndex].Cells[colIndex].Value.ToString().Trim() == "")
                        {
                            dataGridView1.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.LightBlue;
                        }
                        else
                        {
                            dataGridView1.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.Yellow;
                        }
                    }
                    else
                    {
                        // Reset first, so a cell that is back in range loses an earlier pink.
                        dataGridView1.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.GhostWhite;
                        string wave_code2 = DBfunc.DBNull_str(dv2[rowIndex]["wave_code"], "");
                        // Part one inputs sit at grid indices 0 to 3, the same columns IsDataEmpty
                        // scans. For them pms_type runs 1 to 4, the numbering
                        // check_if_value_normal_partOne uses for PD, PRI, QRSD and QT.
                        int pms_type = colIndex + 1;
                        decimal pass_value = Convert.ToDecimal(dataGridView1.Rows[rowIndex].Cells[colIndex].Value.ToString());
                        // Short-circuit: with the box off, the standard is never read.
                        if (chk_warning_color.Checked && pms_type <= 4 && pms_type >= 1 && !check_if_value_normal_partOne(wave_code2, pms_type, pass_value))
                        {
                            dataGridView1.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.Pink;
                            abnormal_count = abnormal_count + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints dataGridView2 the same way; row headers add duration_type_name in the normal
        /// layout or lead_type_name in the transformed one. Both layouts look up the PartTwo
        /// standard by wave code, duration code and lead number, so the transformed view checks
        /// against the same standard rows as the normal one.
        /// </summary>
        private void RunDataBindingCompleteEvent2()
        {
            // Only this pass resets the pink count.
            abnormal_count = 0;

            #region "show row header"
            string wave_code = comb_wave_code.SelectedValue != null ? comb_wave_code.SelectedValue.ToString() : "";
            string duration_code = comboDurationCode.SelectedValue != null ? comboDurationCode.SelectedValue.ToString() : "";

            string testingDataResultMethod = "";
            if (radioDigital.Checked)
            {
                testingDataResultMethod = "Digital";
            }
            if (radioAnalog.Checked)
            {
                testingDataResultMethod = "Analog";
            }

            string analog_record_line = "";
            if (comboAnalogRecordLine.SelectedValue != null)
            {
                analog_record_line = comboAnalogRecordLine.SelectedValue.ToString();
            }

            string query = "";
            string DBColumnHeader = "";
            switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    query = db_aid02_test_PartTwo.test_search(wave_code, duration_code, testingDataResultMethod, analog_record_line);
                    DBColumnHeader = "duration_type_name";
                    break;
                case "aid02_test_PartTwo_transformation":
                    query = db_aid02_test_PartTwo_transformation.test_search(wave_code, duration_code, testingDataResultMethod, analog_record_line);
                    DBColumnHeader = "lead_type_name";
                    break;
            }

            // Same query as GetTestingDataQueryFilterPartTwo, so rows line up by index with the
            // grid.
            DataView dv2 = DBfunc.db_getDV(query);
            for (int rowIndex = 0; rowIndex < dataGridView2.Rows.Count; rowIndex = rowIndex + 1)
            {
                string tempStr = "  [Record " + DBfunc.DBNull_str(dv2[rowIndex]["record_line"], "") + "]   ";
                if (radioDigital.Checked) {
                    tempStr = "";
                }
                string tempStr2 = " [" + DBfunc.DBNull_str(dv2[rowIndex]["wave_code"], "") + "] ";
                // Example: " [A1] ", then in Analog mode "  [Record 2]   ", then the duration or
                // lead name stored on the row.
                string tmp = tempStr2 + tempStr + "" + DBfunc.DBNull_str(dv2[rowIndex][DBColumnHeader], "");
                dataGridView2.Rows[rowIndex].HeaderCell.Value = tmp;
            }
            #endregion

            for (int rowIndex = 0; rowIndex < dataGridView2.Rows.Count; rowIndex++)
            {
                for (int colIndex = 0; colIndex < dataGridView2.Columns.Count; colIndex++)
                {
                    if (!general.IsNumeric(dataGridView2.Rows[rowIndex].Cells[colIndex].Value.ToString()))
                    {
                        if (dataGridView2.Rows[rowIndex].Cells[colIndex].Value.ToString().Trim() == "")
                        {
                            dataGridView2.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.LightBlue;
                        }
                        else
                        {
                            dataGridView2.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.Yellow;
                        }
                    }
                    else
                    {
                        dataGridView2.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.GhostWhite;
                        string wave_code2 = DBfunc.DBNull_str(dv2[rowIndex]["wave_code"], "");
                        decimal pass_value = Convert.ToDecimal(dataGridView2.Rows[rowIndex].Cells[colIndex].Value.ToString());
                        switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
                        {
                            case "aid02_test_PartTwo":
                                // The row's duration code picks which standard row applies to its
                                // twelve leads.
                                string duration_code2 = DBfunc.DBNull_str(dv2[rowIndex]["duration_code"], "");
                                // In the normal layout the lead columns sit at grid indices 0 to
                                // 11, so colIndex 0 gives lead 1 and colIndex 11 gives lead 12.
                                // Other columns fall outside 1..12 and are never range-checked.
                                // These offsets must stay in step with the range IsDataEmpty
                                // scans.
                                int lead = colIndex + 1;
                                if (chk_warning_color.Checked && lead <= 12 && lead >= 1 && !check_if_value_normal(wave_code2, duration_code2, lead, pass_value))
                                {
                                    dataGridView2.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.Pink;
                                    abnormal_count = abnormal_count + 1;
                                }
                                break;
                            case "aid02_test_PartTwo_transformation":
                                // In the transformed layout the Q, R and S columns sit at grid
                                // indices 0 to 2, giving DurationCol 1 to 3. Any other column
                                // leaves lead2 empty and is skipped by the range check below.
                                int DurationCol = colIndex + 1;
                                string lead2 = "";
                                if (DurationCol == 1)
                                {
                                    lead2 = "Q_duration";
                                }
                                if (DurationCol == 2)
                                {
                                    lead2 = "R_duration";
                                }
                                if (DurationCol == 3)
                                {
                                    lead2 = "S_duration";
                                }
                                // Turns the lead code into its number: "lead07v" loses "lead0" and
                                // "v" to give 7, and "lead11v" loses "lead" and "v" to give 11.
                                // The value is then checked as that lead under the Q, R or S
                                // standard of the column.
                                int lead_index = Convert.ToInt32(dataGridView2.Rows[rowIndex].Cells["duration_code"].Value.ToString().Replace("lead0", "").Replace("lead", "").Replace("v", ""));
                                // Columns outside 1 to 3 leave lead2 empty and are never
                                // range-checked.
                                if (chk_warning_color.Checked && DurationCol <= 3 && DurationCol >= 1 && !check_if_value_normal(wave_code2, lead2, lead_index, pass_value))
                                {
                                    dataGridView2.Rows[rowIndex].Cells[colIndex].Style.BackColor = System.Drawing.Color.Pink;
                                    abnormal_count = abnormal_count + 1;
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True in the transformed layout; read by onClear and CheckInputDataComplete.
        /// </summary>
        private bool IsTransformation
        {
            get
            {
                return CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo_transformation";
            }
        }

        /// <summary>
        /// Reads the stored rows for the current filters, not the grids, so callers save first. A
        /// row is complete when its inputs are all filled or all blank, and one partly filled row
        /// makes the whole check false. Example: PD 80 with PRI blank fails, while a row with all
        /// four blank passes.
        /// </summary>
        private bool CheckInputDataComplete()
        {
            #region "Query Part One Data"
            DataView dv1 = DBfunc.db_getDV(GetTestingDataQueryFilterPartOne());
            string[] pIdxes = new string[] { "PD_ms_input", "PRI_ms_input", "QRSD_ms_input", "QT_ms_input" };
            for (int rowIndex = 0; rowIndex < dv1.Count; rowIndex++)
            {
                // The first column is the reference; the XOR below is true when another column's
                // blankness differs from it.
                bool data1Empty = string.IsNullOrEmpty(DBfunc.DBNull_str(dv1[rowIndex][pIdxes[0]], ""));
                foreach (string idx in pIdxes)
                {
                    if ((string.IsNullOrEmpty(DBfunc.DBNull_str(dv1[rowIndex][idx], "")) ^ data1Empty))
                        return false;
                }
            }
            #endregion

            #region "Query Part Two Data"
            if (IsTransformation)
            {
                string[] tIdxes = new string[] { "Q_duration", "R_duration", "S_duration" };
                DataView dv2 = DBfunc.db_getDV(GetTestingDataQueryFilterPartTwo());
                // Transformed rows are taken in blocks of 12, one per lead. Each of Q, R and S
                // must be filled in all twelve leads of a block or in none. A last, shorter block
                // is checked up to the final row.
                for (int rowIndex = 0; rowIndex < dv2.Count; rowIndex += 12)
                {
                    foreach (string tIdx in tIdxes)
                    {
                        bool data2Empty = string.IsNullOrEmpty(DBfunc.DBNull_str(dv2[rowIndex][tIdx], ""));
                        for (int r_1 = 0; r_1 < 12 && rowIndex + r_1 < dv2.Count; r_1++)
                        {
                            if (string.IsNullOrEmpty(DBfunc.DBNull_str(dv2[rowIndex + r_1][tIdx], "")) ^ data2Empty)
                                return false;
                        }
                    }
                }
            }
            else
            {
                string[] pIdxes2 = new string[12];
                for (int pIdx = 0; pIdx < pIdxes2.Length; pIdx++)
                {
                    pIdxes2[pIdx] = string.Format("lead{0:00}v", pIdx + 1);
                }
                DataView dv2 = DBfunc.db_getDV(GetTestingDataQueryFilterPartTwo());
                for (int rowIndex = 0; rowIndex < dv2.Count; rowIndex ++)
                {
                    // lead01v is the reference and is never excluded, since IsExcludedColIdx
                    // covers indices 2 to 5 only.
                    bool data2Empty = string.IsNullOrEmpty(DBfunc.DBNull_str(dv2[rowIndex][pIdxes2[0]], ""));
                    for (int pIdx = 0; pIdx < pIdxes2.Length; pIdx++)
                    {
                        // With exclusion on, leads III, aVR, aVL and aVF may be filled or blank
                        // freely.
                        if (IsExcluded)
                        {
                            if (!IsExcludedColIdx(pIdx))
                            {
                                if (string.IsNullOrEmpty(DBfunc.DBNull_str(dv2[rowIndex][pIdxes2[pIdx]], "")) ^ data2Empty)
                                    return false;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(DBfunc.DBNull_str(dv2[rowIndex][pIdxes2[pIdx]], "")) ^ data2Empty)
                                return false;
                        }
                    }
                }
            }
            #endregion

            // No partly filled row was found in either part.
            return true;
        }

        private void onGetTestingResultClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns to the data grids; the setter also raises DataVisibleChanged.
        /// </summary>
        private void onCloseTestingResultClick(object sender, EventArgs e)
        {
            IsDataVisible = true;
        }

        private void onSaveClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the help topic keyed "ResultMethod_Help"; its button is visible only in Analog
        /// mode.
        /// </summary>
        private void onResultMethodHelpClick(object sender, EventArgs e)
        {
            eJet_form_helpbrowser.Show("ResultMethod_Help");
        }

        /// <summary>
        /// Opens the help topic keyed "Report_Help".
        /// </summary>
        private void onReportHelpClick(object sender, EventArgs e)
        {
            eJet_form_helpbrowser.Show("Report_Help");
        }

        /// <summary>
        /// Writes an HTML report with Word namespace declarations into the folder the user picks;
        /// nothing happens on Cancel. Sections follow in this order: summary, Part Two tables per
        /// wave code, Part One, one section per Pms_code, one per duration_code, each followed by
        /// three line breaks. The file name is a fixed prefix, the current testing name and a
        /// twelve-digit yyMMddHHmmss stamp, with a .rtf extension.
        /// </summary>
        private void onExportResultReportClick(object sender, EventArgs e)
        {
            if (folderBrowserDialogExport.ShowDialog() == DialogResult.OK)
            {
                string output_folder = folderBrowserDialogExport.SelectedPath;
                string fileName = "MivoZa" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + DateTime.Now.ToString("yyMMddHHmmss");
                // The date picker, not the clock, supplies the date printed inside the report.
                string testing_date = dateTimePicker1.Value.ToString("MM/dd/yyyy");

                StringBuilder strbld_full_html = new StringBuilder();
                strbld_full_html.Append("<html xmlns:v=\"urn:schemas-microsoft-com:vml\" " +
"xmlns:o=\"urn:schemas-microsoft-com:office:office\" " +
"xmlns:x=\"urn:schemas-microsoft-com:office:word\" " +
"xmlns=\"http://www.w3.org/TR/REC-html40\">");
                strbld_full_html.Append("<head>\n");
                strbld_full_html.Append("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\n");
                strbld_full_html.Append("<title>MivoZa Reports</title>\n");
                strbld_full_html.Append("<style type='text/css'>\n");
                strbld_full_html.Append(HtmlCss.getCSS_forReport());
                strbld_full_html.Append("</style>\n");
                strbld_full_html.Append("</head>\n");
                strbld_full_html.Append("<body>\n");

                #region "part_one_title_body"
                strbld_full_html.Append(aid02_test_report.getHtmlSummary(true, testing_date));
                strbld_full_html.Append("<br/><br/><br/>");

                // Unlike the wave combo this list has no type_code filter; only CAL50000 can be
                // left out.
                string sql = " select * from wave_code order by sequence ";
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    sql = " select * from wave_code  where wave_code <> 'CAL50000'  order by sequence ";
                }

                DataView dv = DBfunc.db_getDV(sql);

                for (int wave_index = 0; wave_index < dv.Count; wave_index++)
                {
                    //use "" = display all
                    string wave_code = DBfunc.DBNull_str(dv[wave_index]["wave_code"], "");
                    strbld_full_html.Append(aid02_test_report.get_html_master_line_report_Trsnfomation_part_two(wave_code, "", true, testing_date));
                    strbld_full_html.Append("<br/><br/><br/>");
                }
                #endregion

                #region "Preview_result Part_one"
                strbld_full_html.Append(aid02_test_report.get_html_master_line_report_Trsnfomation_part_one(testing_date));
                strbld_full_html.Append("<br/><br/><br/>");
                #endregion

                #region "result_pms_code"
                DataView dv2_pms_code = DBfunc.db_getDV(" select * from Pms_code order by sequence ");
                for (int lead_index = 0; lead_index < dv2_pms_code.Count; lead_index++)
                {
                    // Pms_code rows are read through their duration_code column, as in the
                    // master-line rebuild.
                    string lead_code = DBfunc.DBNull_str(dv2_pms_code[lead_index]["duration_code"], "");
                    strbld_full_html.Append(aid02_test_report.get_html_master_line_report(lead_code, "", true, testing_date));
                    strbld_full_html.Append("<br/><br/><br/>");
                }
                #endregion

                #region "result_duration_code"
                DataView dv3_duration_code = DBfunc.db_getDV(" select * from duration_code order by sequence ");
                for (int duration_index = 0; duration_index < dv3_duration_code.Count; duration_index++)
                {
                    string duration_code = DBfunc.DBNull_str(dv3_duration_code[duration_index]["duration_code"], "");
                    strbld_full_html.Append(aid02_test_report.get_html_master_line_report(duration_code, "", true, testing_date));
                    strbld_full_html.Append("<br/><br/><br/>");
                }
                #endregion

                #region "Paddling_html"
                strbld_full_html.Append("<br/><br/><br/>");
                #endregion

                strbld_full_html.Append("</body></html>\n");


                // The path is joined with a backslash; the writer is closed before the message so
                // the file is complete when the user sees it.
                StreamWriter objWriter = new StreamWriter(output_folder + "\\" + fileName + ".rtf");
                objWriter.WriteLine(strbld_full_html.ToString());
                objWriter.Close();
                MessageBox.Show("Testing Result has been exported!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves the grids under the current layout, flips test02_TableName between the two Part
        /// Two tables, then rebinds the columns, refills the duration combo from the other code
        /// table and reloads. The save must come first, because afterwards the grid columns point
        /// at the other layout's fields.
        /// </summary>
        private void onSwitchCoulmnRowClick(object sender, EventArgs e)
        {
            SaveGridViewData(false);

            // IsSwitched stops the second test from flipping the name straight back: starting from
            // aid02_test_PartTwo the first branch sets the transformation name and the second is
            // skipped.
            bool IsSwitched = false;
            if ((!IsSwitched) && (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo"))
            {
                CTS_CSE_HoldingCurrentSelectedValue.test02_TableName = "aid02_test_PartTwo_transformation";
                IsSwitched = true;
            }
            if ((!IsSwitched) && (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo_transformation"))
            {
                CTS_CSE_HoldingCurrentSelectedValue.test02_TableName = "aid02_test_PartTwo";
                IsSwitched = true;
            }

            switch_datagrid_columnName();
            InitDurationCombo();
            LoadGridViewData();
        }

        /// <summary>
        /// Recolours the whole grid after a cell edit without rebinding, then tells listeners the
        /// data changed.
        /// </summary>
        private void onDataGridView1CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            RunDataBindingCompleteEvent1();

            if (DataGridViewValueChanged != null)
            {
                DataGridViewValueChanged();
            }
        }

        /// <summary>
        /// Recolours only; listeners are told through onDataGridView2CellValueChanged.
        /// </summary>
        private void onDataGridView2CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            RunDataBindingCompleteEvent2();
        }

        /// <summary>
        /// Forwards each value change to listeners, if any are attached.
        /// </summary>
        private void onDataGridView1CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (DataGridViewValueChanged != null)
            {
                DataGridViewValueChanged();
            }
        }

        private void onDataGridView2CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (DataGridViewValueChanged != null)
            {
                DataGridViewValueChanged();
            }
        }

        /// <summary>
        /// Standard WinForms disposal: designer components first, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column order added here is what the index-based code relies on:
        /// dataGridView1's inputs at 0 to 3 and dataGridView2's lead columns at 0 to 11. It also
        /// starts timer1 at 1500 ms, hides panelResult, groupBox1 and the analog-only controls, and
        /// checks radioDigital.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ejet_uu_aid_02_ctrl));
            this.comb_wave_code = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_build_testing_data = new System.Windows.Forms.Button();
            this.btn_insert_aid02_test_result_master_line = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PD_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRI_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QRSD_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record_line = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wave_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDataTab1Bottom = new System.Windows.Forms.Panel();
            this.ejet_form_information1 = new NorteVel.ejet_form_information();
            this.chk_warning_color = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.lead01v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead02v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead03v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead04v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead05v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead06v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead07v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead08v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead09v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead10v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead11v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lead12v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record_line2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wave_code2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.duration_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.duration_type_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sequence2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDataTab2Top = new System.Windows.Forms.Panel();
            this.comboDurationCode = new System.Windows.Forms.ComboBox();
            this.panelDataTab2Bottom = new System.Windows.Forms.Panel();
            this.chk_warning_color2 = new System.Windows.Forms.CheckBox();
            this.btn_switch_coulmn_row = new System.Windows.Forms.Button();
            this.ejet_form_information2 = new NorteVel.ejet_form_information();
            this.radioDigital = new System.Windows.Forms.RadioButton();
            this.radioAnalog = new System.Windows.Forms.RadioButton();
            this.comboAnalogRecordLine = new System.Windows.Forms.ComboBox();
            this.pnl_testing_result = new System.Windows.Forms.Panel();
            this.webBrowserResult = new System.Windows.Forms.WebBrowser();
            this.panelResultTop = new System.Windows.Forms.Panel();
            this.btn_close_testing_result = new System.Windows.Forms.Button();
            this.btnReportHelp = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btn_export_report = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            this.combAnalogResultType = new System.Windows.Forms.ComboBox();
            this.btn_result_method_help = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelDataTop = new System.Windows.Forms.Panel();
            this.labelFilterRecord = new System.Windows.Forms.Label();
            this.panelResult = new System.Windows.Forms.Panel();
            this.checkBox_exclude = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelDataTab1Bottom.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panelDataTab2Top.SuspendLayout();
            this.panelDataTab2Bottom.SuspendLayout();
            this.pnl_testing_result.SuspendLayout();
            this.panelResultTop.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelDataTop.SuspendLayout();
            this.panelResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // comb_wave_code
            // 
            this.comb_wave_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_wave_code.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comb_wave_code.FormattingEnabled = true;
            this.comb_wave_code.Location = new System.Drawing.Point(60, 3);
            this.comb_wave_code.Name = "comb_wave_code";
            this.comb_wave_code.Size = new System.Drawing.Size(100, 22);
            this.comb_wave_code.TabIndex = 3;
            this.comb_wave_code.SelectedIndexChanged += new System.EventHandler(this.comb_wave_code_SelectedIndexChanged);
            this.comb_wave_code.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_wave_code_MouseDown);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1101, 609);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.panelDataTab1Bottom);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1093, 582);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "PD ms / PRI ms / QRSD ms / QT ms  ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btn_build_testing_data);
            this.groupBox1.Controls.Add(this.btn_insert_aid02_test_result_master_line);
            this.groupBox1.Location = new System.Drawing.Point(146, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(341, 206);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "e-Jet developer only ";
            this.groupBox1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(7, 85);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(240, 49);
            this.button1.TabIndex = 2;
            this.button1.Text = "build aid02_test_standard_PartTwo_transformation";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_build_testing_data
            // 
            this.btn_build_testing_data.Location = new System.Drawing.Point(7, 52);
            this.btn_build_testing_data.Name = "btn_build_testing_data";
            this.btn_build_testing_data.Size = new System.Drawing.Size(240, 27);
            this.btn_build_testing_data.TabIndex = 1;
            this.btn_build_testing_data.Text = "build_testing_data";
            this.btn_build_testing_data.UseVisualStyleBackColor = true;
            this.btn_build_testing_data.Click += new System.EventHandler(this.btn_build_testing_data_Click);
            // 
            // btn_insert_aid02_test_result_master_line
            // 
            this.btn_insert_aid02_test_result_master_line.Location = new System.Drawing.Point(6, 19);
            this.btn_insert_aid02_test_result_master_line.Name = "btn_insert_aid02_test_result_master_line";
            this.btn_insert_aid02_test_result_master_line.Size = new System.Drawing.Size(241, 27);
            this.btn_insert_aid02_test_result_master_line.TabIndex = 0;
            this.btn_insert_aid02_test_result_master_line.Text = "insert_aid02_test_result_master_line";
            this.btn_insert_aid02_test_result_master_line.UseVisualStyleBackColor = true;
            this.btn_insert_aid02_test_result_master_line.Click += new System.EventHandler(this.btn_insert_aid02_test_result_master_line_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PD_ms_input,
            this.PRI_ms_input,
            this.QRSD_ms_input,
            this.QT_ms_input,
            this.record_line,
            this.wave_code,
            this.aid,
            this.sequence});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 200;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1087, 544);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridView1CellEndEdit);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridView1CellValueChanged);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // PD_ms_input
            // 
            this.PD_ms_input.DataPropertyName = "PD_ms_input";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PD_ms_input.DefaultCellStyle = dataGridViewCellStyle2;
            this.PD_ms_input.HeaderText = "PD ms";
            this.PD_ms_input.MaxInputLength = 8;
            this.PD_ms_input.Name = "PD_ms_input";
            this.PD_ms_input.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PD_ms_input.Width = 80;
            // 
            // PRI_ms_input
            // 
            this.PRI_ms_input.DataPropertyName = "PRI_ms_input";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PRI_ms_input.DefaultCellStyle = dataGridViewCellStyle3;
            this.PRI_ms_input.HeaderText = "PRI ms";
            this.PRI_ms_input.MaxInputLength = 8;
            this.PRI_ms_input.Name = "PRI_ms_input";
            this.PRI_ms_input.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PRI_ms_input.Width = 80;
            // 
            // QRSD_ms_input
            // 
            this.QRSD_ms_input.DataPropertyName = "QRSD_ms_input";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.QRSD_ms_input.DefaultCellStyle = dataGridViewCellStyle4;
            this.QRSD_ms_input.HeaderText = "QRSD ms";
            this.QRSD_ms_input.MaxInputLength = 8;
            this.QRSD_ms_input.Name = "QRSD_ms_input";
            this.QRSD_ms_input.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QRSD_ms_input.Width = 80;
            // 
            // QT_ms_input
            // 
            this.QT_ms_input.DataPropertyName = "QT_ms_input";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.QT_ms_input.DefaultCellStyle = dataGridViewCellStyle5;
            this.QT_ms_input.HeaderText = "QT ms";
            this.QT_ms_input.MaxInputLength = 8;
            this.QT_ms_input.Name = "QT_ms_input";
            this.QT_ms_input.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QT_ms_input.Width = 80;
            // 
            // record_line
            // 
            this.record_line.DataPropertyName = "record_line";
            this.record_line.HeaderText = "record_line";
            this.record_line.Name = "record_line";
            this.record_line.Visible = false;
            // 
            // wave_code
            // 
            this.wave_code.DataPropertyName = "wave_code";
            this.wave_code.HeaderText = "wave_code";
            this.wave_code.Name = "wave_code";
            this.wave_code.Visible = false;
            // 
            // aid
            // 
            this.aid.DataPropertyName = "aid";
            this.aid.HeaderText = "aid";
            this.aid.Name = "aid";
            this.aid.Visible = false;
            // 
            // sequence
            // 
            this.sequence.DataPropertyName = "sequence";
            this.sequence.HeaderText = "sequence";
            this.sequence.Name = "sequence";
            this.sequence.Visible = false;
            // 
            // panelDataTab1Bottom
            // 
            this.panelDataTab1Bottom.BackColor = System.Drawing.Color.AliceBlue;
            this.panelDataTab1Bottom.Controls.Add(this.ejet_form_information1);
            this.panelDataTab1Bottom.Controls.Add(this.chk_warning_color);
            this.panelDataTab1Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataTab1Bottom.Location = new System.Drawing.Point(3, 547);
            this.panelDataTab1Bottom.Name = "panelDataTab1Bottom";
            this.panelDataTab1Bottom.Size = new System.Drawing.Size(1087, 32);
            this.panelDataTab1Bottom.TabIndex = 60;
            // 
            // ejet_form_information1
            // 
            this.ejet_form_information1.Location = new System.Drawing.Point(19, 7);
            this.ejet_form_information1.Name = "ejet_form_information1";
            this.ejet_form_information1.Size = new System.Drawing.Size(596, 22);
            this.ejet_form_information1.TabIndex = 3;
            // 
            // chk_warning_color
            // 
            this.chk_warning_color.AutoSize = true;
            this.chk_warning_color.Location = new System.Drawing.Point(643, 7);
            this.chk_warning_color.Name = "chk_warning_color";
            this.chk_warning_color.Size = new System.Drawing.Size(236, 18);
            this.chk_warning_color.TabIndex = 15;
            this.chk_warning_color.Text = "show color red for possible abnormal value";
            this.chk_warning_color.UseVisualStyleBackColor = true;
            this.chk_warning_color.CheckedChanged += new System.EventHandler(this.chk_warning_color_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Controls.Add(this.panelDataTab2Top);
            this.tabPage2.Controls.Add(this.panelDataTab2Bottom);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1093, 582);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Q duration / R duration / S duration";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lead01v,
            this.lead02v,
            this.lead03v,
            this.lead04v,
            this.lead05v,
            this.lead06v,
            this.lead07v,
            this.lead08v,
            this.lead09v,
            this.lead10v,
            this.lead11v,
            this.lead12v,
            this.record_line2,
            this.wave_code2,
            this.duration_code,
            this.duration_type_name,
            this.aid2,
            this.sequence2});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(3, 38);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 250;
            this.dataGridView2.RowTemplate.Height = 24;
            this.dataGridView2.Size = new System.Drawing.Size(1087, 509);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridView2CellEndEdit);
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridView2CellValueChanged);
            this.dataGridView2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView2_DataBindingComplete);
            // 
            // lead01v
            // 
            this.lead01v.DataPropertyName = "lead01v";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead01v.DefaultCellStyle = dataGridViewCellStyle7;
            this.lead01v.HeaderText = "I";
            this.lead01v.MaxInputLength = 8;
            this.lead01v.Name = "lead01v";
            this.lead01v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead01v.Width = 60;
            // 
            // lead02v
            // 
            this.lead02v.DataPropertyName = "lead02v";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead02v.DefaultCellStyle = dataGridViewCellStyle8;
            this.lead02v.HeaderText = "II";
            this.lead02v.MaxInputLength = 8;
            this.lead02v.Name = "lead02v";
            this.lead02v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead02v.Width = 60;
            // 
            // lead03v
            // 
            this.lead03v.DataPropertyName = "lead03v";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead03v.DefaultCellStyle = dataGridViewCellStyle9;
            this.lead03v.HeaderText = "III";
            this.lead03v.MaxInputLength = 8;
            this.lead03v.Name = "lead03v";
            this.lead03v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead03v.Width = 60;
            // 
            // lead04v
            // 
            this.lead04v.DataPropertyName = "lead04v";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead04v.DefaultCellStyle = dataGridViewCellStyle10;
            this.lead04v.HeaderText = "aVR";
            this.lead04v.MaxInputLength = 8;
            this.lead04v.Name = "lead04v";
            this.lead04v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead04v.Width = 60;
            // 
            // lead05v
            // 
            this.lead05v.DataPropertyName = "lead05v";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead05v.DefaultCellStyle = dataGridViewCellStyle11;
            this.lead05v.HeaderText = "aVL";
            this.lead05v.MaxInputLength = 8;
            this.lead05v.Name = "lead05v";
            this.lead05v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead05v.Width = 60;
            // 
            // lead06v
            // 
            this.lead06v.DataPropertyName = "lead06v";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead06v.DefaultCellStyle = dataGridViewCellStyle12;
            this.lead06v.HeaderText = "aVF";
            this.lead06v.MaxInputLength = 8;
            this.lead06v.Name = "lead06v";
            this.lead06v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead06v.Width = 60;
            // 
            // lead07v
            // 
            this.lead07v.DataPropertyName = "lead07v";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead07v.DefaultCellStyle = dataGridViewCellStyle13;
            this.lead07v.HeaderText = "V1";
            this.lead07v.MaxInputLength = 8;
            this.lead07v.Name = "lead07v";
            this.lead07v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead07v.Width = 60;
            // 
            // lead08v
            // 
            this.lead08v.DataPropertyName = "lead08v";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead08v.DefaultCellStyle = dataGridViewCellStyle14;
            this.lead08v.HeaderText = "V2";
            this.lead08v.MaxInputLength = 8;
            this.lead08v.Name = "lead08v";
            this.lead08v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead08v.Width = 60;
            // 
            // lead09v
            // 
            this.lead09v.DataPropertyName = "lead09v";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead09v.DefaultCellStyle = dataGridViewCellStyle15;
            this.lead09v.HeaderText = "V3";
            this.lead09v.MaxInputLength = 8;
            this.lead09v.Name = "lead09v";
            this.lead09v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead09v.Width = 60;
            // 
            // lead10v
            // 
            this.lead10v.DataPropertyName = "lead10v";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead10v.DefaultCellStyle = dataGridViewCellStyle16;
            this.lead10v.HeaderText = "V4";
            this.lead10v.MaxInputLength = 8;
            this.lead10v.Name = "lead10v";
            this.lead10v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead10v.Width = 60;
            // 
            // lead11v
            // 
            this.lead11v.DataPropertyName = "lead11v";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead11v.DefaultCellStyle = dataGridViewCellStyle17;
            this.lead11v.HeaderText = "V5";
            this.lead11v.MaxInputLength = 8;
            this.lead11v.Name = "lead11v";
            this.lead11v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead11v.Width = 60;
            // 
            // lead12v
            // 
            this.lead12v.DataPropertyName = "lead12v";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead12v.DefaultCellStyle = dataGridViewCellStyle18;
            this.lead12v.HeaderText = "V6";
            this.lead12v.MaxInputLength = 8;
            this.lead12v.Name = "lead12v";
            this.lead12v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead12v.Width = 60;
            // 
            // record_line2
            // 
            this.record_line2.DataPropertyName = "record_line";
            this.record_line2.HeaderText = "record_line";
            this.record_line2.Name = "record_line2";
            this.record_line2.Visible = false;
            // 
            // wave_code2
            // 
            this.wave_code2.DataPropertyName = "wave_code";
            this.wave_code2.HeaderText = "wave_code";
            this.wave_code2.Name = "wave_code2";
            this.wave_code2.Visible = false;
            // 
            // duration_code
            // 
            this.duration_code.DataPropertyName = "duration_code";
            this.duration_code.HeaderText = "duration_code";
            this.duration_code.Name = "duration_code";
            this.duration_code.Visible = false;
            // 
            // duration_type_name
            // 
            this.duration_type_name.DataPropertyName = "duration_type_name";
            this.duration_type_name.HeaderText = "duration_type_name";
            this.duration_type_name.Name = "duration_type_name";
            this.duration_type_name.Visible = false;
            // 
            // aid2
            // 
            this.aid2.DataPropertyName = "aid";
            this.aid2.HeaderText = "aid";
            this.aid2.Name = "aid2";
            this.aid2.Visible = false;
            // 
            // sequence2
            // 
            this.sequence2.DataPropertyName = "sequence";
            this.sequence2.HeaderText = "sequence";
            this.sequence2.Name = "sequence2";
            this.sequence2.Visible = false;
            // 
            // panelDataTab2Top
            // 
            this.panelDataTab2Top.Controls.Add(this.comboDurationCode);
            this.panelDataTab2Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDataTab2Top.Location = new System.Drawing.Point(3, 3);
            this.panelDataTab2Top.Name = "panelDataTab2Top";
            this.panelDataTab2Top.Size = new System.Drawing.Size(1087, 35);
            this.panelDataTab2Top.TabIndex = 19;
            // 
            // comboDurationCode
            // 
            this.comboDurationCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDurationCode.FormattingEnabled = true;
            this.comboDurationCode.Location = new System.Drawing.Point(6, 7);
            this.comboDurationCode.Name = "comboDurationCode";
            this.comboDurationCode.Size = new System.Drawing.Size(180, 22);
            this.comboDurationCode.TabIndex = 3;
            this.comboDurationCode.SelectedIndexChanged += new System.EventHandler(this.comb_duration_code_SelectedIndexChanged);
            this.comboDurationCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_duration_code_MouseDown);
            // 
            // panelDataTab2Bottom
            // 
            this.panelDataTab2Bottom.BackColor = System.Drawing.Color.AliceBlue;
            this.panelDataTab2Bottom.Controls.Add(this.chk_warning_color2);
            this.panelDataTab2Bottom.Controls.Add(this.btn_switch_coulmn_row);
            this.panelDataTab2Bottom.Controls.Add(this.ejet_form_information2);
            this.panelDataTab2Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataTab2Bottom.Location = new System.Drawing.Point(3, 547);
            this.panelDataTab2Bottom.Name = "panelDataTab2Bottom";
            this.panelDataTab2Bottom.Size = new System.Drawing.Size(1087, 32);
            this.panelDataTab2Bottom.TabIndex = 18;
            // 
            // chk_warning_color2
            // 
            this.chk_warning_color2.AutoSize = true;
            this.chk_warning_color2.Location = new System.Drawing.Point(643, 7);
            this.chk_warning_color2.Name = "chk_warning_color2";
            this.chk_warning_color2.Size = new System.Drawing.Size(236, 18);
            this.chk_warning_color2.TabIndex = 17;
            this.chk_warning_color2.Text = "show color red for possible abnormal value";
            this.chk_warning_color2.UseVisualStyleBackColor = true;
            this.chk_warning_color2.CheckedChanged += new System.EventHandler(this.chk_warning_color2_CheckedChanged);
            // 
            // btn_switch_coulmn_row
            // 
            this.btn_switch_coulmn_row.Location = new System.Drawing.Point(885, 5);
            this.btn_switch_coulmn_row.Name = "btn_switch_coulmn_row";
            this.btn_switch_coulmn_row.Size = new System.Drawing.Size(143, 23);
            this.btn_switch_coulmn_row.TabIndex = 16;
            this.btn_switch_coulmn_row.Text = "Switch Column Row Data";
            this.btn_switch_coulmn_row.UseVisualStyleBackColor = true;
            this.btn_switch_coulmn_row.Click += new System.EventHandler(this.onSwitchCoulmnRowClick);
            // 
            // ejet_form_information2
            // 
            this.ejet_form_information2.Location = new System.Drawing.Point(19, 7);
            this.ejet_form_information2.Name = "ejet_form_information2";
            this.ejet_form_information2.Size = new System.Drawing.Size(598, 22);
            this.ejet_form_information2.TabIndex = 5;
            // 
            // radioDigital
            // 
            this.radioDigital.AutoSize = true;
            this.radioDigital.Checked = true;
            this.radioDigital.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioDigital.Location = new System.Drawing.Point(185, 4);
            this.radioDigital.Name = "radioDigital";
            this.radioDigital.Size = new System.Drawing.Size(53, 18);
            this.radioDigital.TabIndex = 5;
            this.radioDigital.TabStop = true;
            this.radioDigital.Text = "Digital";
            this.radioDigital.UseVisualStyleBackColor = true;
            this.radioDigital.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioDigital.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButton1_MouseDown);
            // 
            // radioAnalog
            // 
            this.radioAnalog.AutoSize = true;
            this.radioAnalog.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAnalog.Location = new System.Drawing.Point(244, 4);
            this.radioAnalog.Name = "radioAnalog";
            this.radioAnalog.Size = new System.Drawing.Size(59, 18);
            this.radioAnalog.TabIndex = 6;
            this.radioAnalog.Text = "Analog";
            this.radioAnalog.UseVisualStyleBackColor = true;
            this.radioAnalog.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.radioAnalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButton2_MouseDown);
            // 
            // comboAnalogRecordLine
            // 
            this.comboAnalogRecordLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAnalogRecordLine.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAnalogRecordLine.FormattingEnabled = true;
            this.comboAnalogRecordLine.Location = new System.Drawing.Point(316, 3);
            this.comboAnalogRecordLine.Name = "comboAnalogRecordLine";
            this.comboAnalogRecordLine.Size = new System.Drawing.Size(113, 22);
            this.comboAnalogRecordLine.TabIndex = 7;
            this.comboAnalogRecordLine.Visible = false;
            this.comboAnalogRecordLine.SelectedIndexChanged += new System.EventHandler(this.comb_line_record_SelectedIndexChanged);
            this.comboAnalogRecordLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_line_record_MouseDown);
            // 
            // pnl_testing_result
            // 
            this.pnl_testing_result.BackColor = System.Drawing.Color.AliceBlue;
            this.pnl_testing_result.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_testing_result.Controls.Add(this.webBrowserResult);
            this.pnl_testing_result.Controls.Add(this.panelResultTop);
            this.pnl_testing_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_testing_result.Location = new System.Drawing.Point(0, 0);
            this.pnl_testing_result.Name = "pnl_testing_result";
            this.pnl_testing_result.Size = new System.Drawing.Size(1101, 637);
            this.pnl_testing_result.TabIndex = 14;
            // 
            // webBrowserResult
            // 
            this.webBrowserResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserResult.Location = new System.Drawing.Point(0, 30);
            this.webBrowserResult.MinimumSize = new System.Drawing.Size(20, 23);
            this.webBrowserResult.Name = "webBrowserResult";
            this.webBrowserResult.Size = new System.Drawing.Size(1097, 603);
            this.webBrowserResult.TabIndex = 8;
            this.webBrowserResult.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // panelResultTop
            // 
            this.panelResultTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResultTop.Controls.Add(this.btn_close_testing_result);
            this.panelResultTop.Controls.Add(this.btnReportHelp);
            this.panelResultTop.Controls.Add(this.dateTimePicker1);
            this.panelResultTop.Controls.Add(this.btn_export_report);
            this.panelResultTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelResultTop.Location = new System.Drawing.Point(0, 0);
            this.panelResultTop.Name = "panelResultTop";
            this.panelResultTop.Size = new System.Drawing.Size(1097, 30);
            this.panelResultTop.TabIndex = 12;
            // 
            // btn_close_testing_result
            // 
            this.btn_close_testing_result.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close_testing_result.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_close_testing_result.Image = ((System.Drawing.Image)(resources.GetObject("btn_close_testing_result.Image")));
            this.btn_close_testing_result.Location = new System.Drawing.Point(1067, 0);
            this.btn_close_testing_result.Name = "btn_close_testing_result";
            this.btn_close_testing_result.Size = new System.Drawing.Size(28, 28);
            this.btn_close_testing_result.TabIndex = 9;
            this.btn_close_testing_result.UseVisualStyleBackColor = true;
            this.btn_close_testing_result.Click += new System.EventHandler(this.onCloseTestingResultClick);
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReportHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnReportHelp.Image")));
            this.btnReportHelp.Location = new System.Drawing.Point(295, 6);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new System.Drawing.Size(18, 18);
            this.btnReportHelp.TabIndex = 60;
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.onReportHelpClick);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(137, 5);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker1.TabIndex = 11;
            // 
            // btn_export_report
            // 
            this.btn_export_report.Location = new System.Drawing.Point(3, 5);
            this.btn_export_report.Name = "btn_export_report";
            this.btn_export_report.Size = new System.Drawing.Size(128, 20);
            this.btn_export_report.TabIndex = 11;
            this.btn_export_report.Text = "Export Result Report";
            this.btn_export_report.UseVisualStyleBackColor = true;
            this.btn_export_report.Click += new System.EventHandler(this.onExportResultReportClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // combAnalogResultType
            // 
            this.combAnalogResultType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combAnalogResultType.FormattingEnabled = true;
            this.combAnalogResultType.Location = new System.Drawing.Point(485, 3);
            this.combAnalogResultType.Name = "combAnalogResultType";
            this.combAnalogResultType.Size = new System.Drawing.Size(186, 22);
            this.combAnalogResultType.TabIndex = 15;
            this.combAnalogResultType.Visible = false;
            // 
            // btn_result_method_help
            // 
            this.btn_result_method_help.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_result_method_help.Image = ((System.Drawing.Image)(resources.GetObject("btn_result_method_help.Image")));
            this.btn_result_method_help.Location = new System.Drawing.Point(462, 5);
            this.btn_result_method_help.Name = "btn_result_method_help";
            this.btn_result_method_help.Size = new System.Drawing.Size(17, 17);
            this.btn_result_method_help.TabIndex = 56;
            this.btn_result_method_help.UseVisualStyleBackColor = true;
            this.btn_result_method_help.Visible = false;
            this.btn_result_method_help.Click += new System.EventHandler(this.onResultMethodHelpClick);
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.tabControl1);
            this.panelData.Controls.Add(this.panelDataTop);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(1101, 637);
            this.panelData.TabIndex = 57;
            // 
            // panelDataTop
            // 
            this.panelDataTop.Controls.Add(this.checkBox_exclude);
            this.panelDataTop.Controls.Add(this.labelFilterRecord);
            this.panelDataTop.Controls.Add(this.combAnalogResultType);
            this.panelDataTop.Controls.Add(this.comboAnalogRecordLine);
            this.panelDataTop.Controls.Add(this.radioAnalog);
            this.panelDataTop.Controls.Add(this.radioDigital);
            this.panelDataTop.Controls.Add(this.comb_wave_code);
            this.panelDataTop.Controls.Add(this.btn_result_method_help);
            this.panelDataTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDataTop.Location = new System.Drawing.Point(0, 0);
            this.panelDataTop.Name = "panelDataTop";
            this.panelDataTop.Size = new System.Drawing.Size(1101, 28);
            this.panelDataTop.TabIndex = 57;
            // 
            // labelFilterRecord
            // 
            this.labelFilterRecord.Location = new System.Drawing.Point(3, 3);
            this.labelFilterRecord.Name = "labelFilterRecord";
            this.labelFilterRecord.Size = new System.Drawing.Size(55, 22);
            this.labelFilterRecord.TabIndex = 57;
            this.labelFilterRecord.Text = "Record:";
            this.labelFilterRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelResult
            // 
            this.panelResult.Controls.Add(this.pnl_testing_result);
            this.panelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResult.Location = new System.Drawing.Point(0, 0);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(1101, 637);
            this.panelResult.TabIndex = 58;
            this.panelResult.Visible = false;
            // 
            // checkBox_exclude
            // 
            this.checkBox_exclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_exclude.AutoSize = true;
            this.checkBox_exclude.Location = new System.Drawing.Point(868, 5);
            this.checkBox_exclude.Name = "checkBox_exclude";
            this.checkBox_exclude.Size = new System.Drawing.Size(197, 18);
            this.checkBox_exclude.TabIndex = 59;
            this.checkBox_exclude.Text = "Exclude Lead III, aVR, aVL and aVF";
            this.checkBox_exclude.UseVisualStyleBackColor = true;
            // 
            // ejet_uu_aid_02_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelResult);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ejet_uu_aid_02_ctrl";
            this.Size = new System.Drawing.Size(1101, 637);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelDataTab1Bottom.ResumeLayout(false);
            this.panelDataTab1Bottom.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panelDataTab2Top.ResumeLayout(false);
            this.panelDataTab2Bottom.ResumeLayout(false);
            this.panelDataTab2Bottom.PerformLayout();
            this.pnl_testing_result.ResumeLayout(false);
            this.panelResultTop.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelDataTop.ResumeLayout(false);
            this.panelDataTop.PerformLayout();
            this.panelResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ComboBox comb_wave_code;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Grid bound to PartOne rows; its columns are read both by name and by index.
        /// </summary>
        private DataGridView dataGridView1;
        private RadioButton radioDigital;
        private RadioButton radioAnalog;
        private ComboBox comboAnalogRecordLine;
        private DataGridViewTextBoxColumn PD_ms_input;
        private DataGridViewTextBoxColumn PRI_ms_input;
        private DataGridViewTextBoxColumn QRSD_ms_input;
        private DataGridViewTextBoxColumn QT_ms_input;
        private DataGridViewTextBoxColumn record_line;
        private DataGridViewTextBoxColumn wave_code;
        private DataGridViewTextBoxColumn aid;
        private DataGridViewTextBoxColumn sequence;
        /// <summary>
        /// Grid bound to PartTwo in either layout; switch_datagrid_columnName rebinds its columns.
        /// </summary>
        private DataGridView dataGridView2;
        private ComboBox comboDurationCode;
        /// <summary>
        /// In the transformed layout this column shows Q duration, lead02v shows R and lead03v
        /// shows S.
        /// </summary>
        private DataGridViewTextBoxColumn lead01v;
        private DataGridViewTextBoxColumn lead02v;
        private DataGridViewTextBoxColumn lead03v;
        private DataGridViewTextBoxColumn lead04v;
        private DataGridViewTextBoxColumn lead05v;
        private DataGridViewTextBoxColumn lead06v;
        private DataGridViewTextBoxColumn lead07v;
        private DataGridViewTextBoxColumn lead08v;
        private DataGridViewTextBoxColumn lead09v;
        private DataGridViewTextBoxColumn lead10v;
        private DataGridViewTextBoxColumn lead11v;
        private DataGridViewTextBoxColumn lead12v;
        private DataGridViewTextBoxColumn record_line2;
        private DataGridViewTextBoxColumn wave_code2;
        private DataGridViewTextBoxColumn duration_code;
        private DataGridViewTextBoxColumn duration_type_name;
        private DataGridViewTextBoxColumn aid2;
        private DataGridViewTextBoxColumn sequence2;
        /// <summary>
        /// Holds the master-line rebuild, test-data and transformation buttons; hidden from the
        /// start.
        /// </summary>
        private GroupBox groupBox1;
        private Button btn_insert_aid02_test_result_master_line;
        private Panel pnl_testing_result;
        private Button btn_close_testing_result;
        private WebBrowser webBrowserResult;
        private Button btn_build_testing_data;
        /// <summary>
        /// Enabled by the designer, so ticks begin as soon as the control is created and the
        /// message loop runs.
        /// </summary>
        private Timer timer1;
        private ejet_form_information ejet_form_information1;
        private ejet_form_information ejet_form_information2;
        /// <summary>
        /// Paired with chk_warning_color2 on the other tab; each handler copies its state to the
        /// other.
        /// </summary>
        private CheckBox chk_warning_color;
        private Button btn_export_report;
        private FolderBrowserDialog folderBrowserDialogExport;
        private Button btn_switch_coulmn_row;
        private Button button1;
        private Panel panelResultTop;
        private DateTimePicker dateTimePicker1;
        private ComboBox combAnalogResultType;
        private Button btn_result_method_help;
        private CheckBox chk_warning_color2;
        private Button btnReportHelp;
        /// <summary>
        /// panelData and panelResult fill the same area; IsDataVisible keeps exactly one of them
        /// visible.
        /// </summary>
        private Panel panelData;
        private Panel panelResult;
        private Panel panelDataTop;
        private Panel panelDataTab1Bottom;
        private Panel panelDataTab2Top;
        private Panel panelDataTab2Bottom;
        private Label labelFilterRecord;
        #endregion

        #region "Condition Checkboxes"
        /// <summary>
        /// Shown only on the Part Two tab; read by IsExcluded and copied into
        /// CTS_CSE_HoldingCurrentSelectedValue.IsExcluded by onCompare.
        /// </summary>
        private CheckBox checkBox_exclude;
        #endregion
    }
}
