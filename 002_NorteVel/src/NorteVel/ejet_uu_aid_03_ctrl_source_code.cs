/*
 * Edits and checks four millisecond readings (PD, PRI, QRSD, QT) for each record, using the table
 * behind db_aid03_test, and shows a test report when all the data is in. The record combo sets the
 * query filter, and LoadGridViewData binds the grid to that query. Each bind or cell edit triggers
 * RunDataBindingCompleteEvent, which labels the rows and colours each cell by content and, when
 * the warning box is ticked, by distance from aid03_test_standard. SaveGridViewData writes the
 * grid back in one batch and runs before every reload, so edits are not lost. onCompare saves,
 * validates, checks the license, runs three report steps and swaps the data panel for the browser
 * panel.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using evteRio;

namespace NorteVel
{
    public partial class ejet_uu_aid_03_ctrl : System.Windows.Forms.UserControl, IPageControl
    {
        #region Private field for internal properties

        /// <summary>
        /// Cached rows of aid03_test_standard, static and so shared by every instance; each new
        /// instance reloads it, and check_if_value_normal overwrites its RowFilter on every call.
        /// </summary>
        private static DataView standard_dv;
        /// <summary>
        /// Incremented once each time a cell is painted Pink as out of tolerance; it is static, so
        /// the count adds up across reloads and instances.
        /// </summary>
        private static int abnormal_count;
        /// <summary>
        /// Stays 0 while the constructor runs and becomes 1 afterwards, so a CheckedChanged fired
        /// during construction skips the license dialog.
        /// </summary>
        private static int initial_load_time;

        #endregion

        #region Public interface implementation

        /// <summary>
        /// Raised when a grid cell value changes and after a timer-driven reload that returned
        /// rows.
        /// </summary>
        public event DataGridViewValueChangedHandler DataGridViewValueChanged;

        /// <summary>
        /// Invoked with no arguments each time IsDataVisible swaps the two panels.
        /// </summary>
        public DataVisibleChangedHandler DataVisibleChanged { get; set; }

        public bool IsDigitalSelected
        {
            get { return false; }
        }

        public bool IsDataVisible
        {
            get { return panelData.Visible; }
            // The data and result panels fill the same area, so exactly one of them is shown at a
            // time; the callback runs after the swap.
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
        /// The grid counts as non-empty when some cell in the input columns 0 to 3 (PD, PRI,
        /// QRSD, QT) holds text other than whitespace. A grid with no rows counts as empty.
        /// </summary>
        public bool IsDataEmpty
        {
            get
            {
                for (int row = 0; row < dataGridView1.Rows.Count; row++)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (dataGridView1.Rows[row].Cells[i].Value != null && !string.IsNullOrEmpty(dataGridView1.Rows[row].Cells[i].Value.ToString().Trim()))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }


        public bool IsExcluded
        {
            get { return false; }
        }

        public bool IsExcludedColIdx(int colIdx)
        {
            return false;
        }

        public void onCompare()
        {
            // Saves silently first, because CheckInputDataComplete reads the database, not the
            // grid, and would otherwise miss unsaved edits.
            SaveGridViewData(false);
            if (!CheckInputDataComplete())
            {
                MessageBox.Show("Error: the testing data is not complete", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //reload file if not third party licensed
            if (!if_verify_this_ThirdParty_license(true))
            {
                return;
            }

            ArrayList SQLS = new ArrayList();
            // Each step returns an empty string on success; the first non-empty message is shown
            // and the later steps and the result view are skipped.
            string tmp_msg = aid03_test_report.master_line_process_step01();
            if (tmp_msg != "")
            {
                MessageBox.Show("step1 error=5863484" + tmp_msg);
                return;
            }
            tmp_msg = aid03_test_report.master_line_process_step02();
            if (tmp_msg != "")
            {
                MessageBox.Show("step2  error:" + tmp_msg);
                return;
            }

            //3. process aid03_test_result_master
            tmp_msg = aid03_test_report.master_line_process_step03();
            if (tmp_msg != "")
            {
                MessageBox.Show("step3 part two error:" + tmp_msg);
                return;
            }

            ShowTestingResult();
        }

        public void onClear()
        {
            if (MessageBox.Show("Confirm To Clear Current Displaying Data?", general.ToolName, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            ArrayList arr = new ArrayList();
            // One update per grid row, keyed by CSE_code and record_line, writes empty strings to
            // all four inputs; rows hidden by the current filter are not touched.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string pass_CSE_code = dataGridView1["CSE_code", i].Value.ToString();
                string pass_record_line = dataGridView1["record_line", i].Value.ToString();

                string pass_PD_ms_input = "";
                string pass_PRI_ms_input = "";
                string pass_QRSD_ms_input = "";
                string pass_QT_ms_input = "";
                string pass_app_id = general.eJetMicro_SystemVariable_null_string();
                string pass_user_id = general.eJetMicro_SystemVariable_null_string();
                string SQL = db_aid03_test.update(pass_app_id,
                    pass_CSE_code, pass_record_line,
                    pass_PD_ms_input, pass_PRI_ms_input, pass_QRSD_ms_input, pass_QT_ms_input, pass_user_id);
                arr.Add(SQL);
            }
            // All updates go to DB_doCommandS as one array, and the grid is reloaded only when it
            // returns an empty message.
            string tmp_msg = DBfunc.DB_doCommandS((string[])arr.ToArray(typeof(string)));
            if (tmp_msg == "")
            {
                LoadGridViewData();
                MessageBox.Show("Data Clear!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("update fail=" + tmp_msg);
                return;
            }
        }

        public void onSave()
        {
            SaveGridViewData(true);
        }

        #endregion

        public ejet_uu_aid_03_ctrl()
        {
            initial_load_time = 0;
            InitializeComponent();

            // Loaded before the combo is initialised, because filling the combo binds the grid,
            // and the colouring that follows can consult the standards.
            standard_dv = DBfunc.db_getDV(" select * from aid03_test_standard ");
            InitWaveformRecordCombo();

            // Setting Checked can fire chk_warning_color_CheckedChanged while initial_load_time is
            // still 0, which reloads the grid without showing the license form.
            chk_warning_color.Checked =if_verify_this_ThirdParty_license(false);
            initial_load_time++;

            if (Program.IsRunDemo)
            {
                // In demo mode the whole control is disabled after it has been filled, so data is
                // visible but not editable.
                Enabled = false;
            }
        }

        private void temp_update()
        {
            // report new name
            ArrayList arr = new ArrayList();
            // Rewrites every aid03_test row: a code of exactly three characters gets the "CSE"
            // prefix, so "ABC" becomes "CSEABC", and the four inputs are reset to the system null
            // string with record_line "0".
            DataView dv = DBfunc.db_getDV("select * from aid03_test order by aid ");
            for (int i = 0; i < dv.Count; i++)
            {
                string pass_app_id = general.eJetMicro_SystemVariable_null_string();
                string pass_CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                if (pass_CSE_code.Length == 3)
                {
                    pass_CSE_code = "CSE" + pass_CSE_code;
                }
                string pass_record_line = "0";
                string pass_PD_ms_input = general.eJetMicro_SystemVariable_null_string();

                string pass_PRI_ms_input = general.eJetMicro_SystemVariable_null_string();
                string pass_QRSD_ms_input = general.eJetMicro_SystemVariable_null_string();
                string pass_QT_ms_input = general.eJetMicro_SystemVariable_null_string();
                string pass_aid = DBfunc.DBNull_str(dv[i]["aid"], "");

                string SQL = db_aid03_test.update(pass_app_id, pass_CSE_code, pass_record_line, pass_PD_ms_input, pass_PRI_ms_input, pass_QRSD_ms_input, pass_QT_ms_input, pass_aid);
                arr.Add(SQL);
            }
            string tmp_msg = DBfunc.DB_doCommandS((string[])arr.ToArray(typeof(string)));
            if (tmp_msg != "")
            {
                MessageBox.Show("db create error=7539904:" + tmp_msg);
                return;
            }
            MessageBox.Show("one time update done!");

        }

        #region e-vent handles: event handling code

        private void onGetTestingResultClick(object sender, EventArgs e)
        {
        }

        private void onCloseTestingResultClick(object sender, System.EventArgs e)
        {
            IsDataVisible = true;
        }

        private void onExportResultReportClick(object sender, System.EventArgs e)
        {
            if (folderBrowserDialogExport.ShowDialog() == DialogResult.OK)
            {
                // foldName is selected folder path.
                string foldName = folderBrowserDialogExport.SelectedPath;
                // The file name joins a fixed prefix, the current testing name and a yyMMddHHmmss
                // timestamp, so exports made in different seconds do not overwrite each other.
                string pass_FileName = "MivoZa" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + DateTime.Now.ToString("yyMMddHHmmss");
                string pass_signed_date = dateTimePicker1.Value.ToString("MM/dd/yyyy");

                StringBuilder str_Html = new StringBuilder();
                // The report is HTML carrying Office namespaces, written with an .rtf extension;
                // the sections are the summary, the line transformation report and one master-line
                // report per Pms_code row.
                str_Html.Append("<html xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:word\" xmlns=\"http://www.w3.org/TR/REC-html40\">");
                str_Html.Append("<head>\n");
                str_Html.Append("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\n"); str_Html.Append("<title>MivoZa Reports</title>\n");
                str_Html.Append("<style type='text/css'>\n");
                str_Html.Append(HtmlCss.getCSS_forReport());
                str_Html.Append("</style>\n");
                str_Html.Append("</head>\n");
                str_Html.Append("<body>\n");
                str_Html.Append(aid03_test_report.getHtmlSummary(true, pass_signed_date));
                str_Html.Append("<br/><br/><br/>");
                str_Html.Append(aid03_test_report.get_html_line_report_transformation(pass_signed_date));
                str_Html.Append("<br/><br/><br/>");
                // Rows are read in sequence order, and each row's duration_code selects the
                // master-line report appended for it.
                DataView dv = DBfunc.db_getDV(" select * from Pms_code order by sequence ");
                for (int i = 0; i < dv.Count; i++)
                {
                    string pass_master_line = DBfunc.DBNull_str(dv[i]["duration_code"], "");
                    str_Html.Append(aid03_test_report.get_html_master_line_report(pass_master_line, true, pass_signed_date));
                    str_Html.Append("<br/><br/><br/>");
                }
                str_Html.Append("</body></html>\n");

                // The path is built with a backslash separator, and the writer is closed
                // explicitly after a single WriteLine of the whole document.
                StreamWriter tw = new StreamWriter(foldName + "\\" + pass_FileName + ".rtf");
                tw.WriteLine(str_Html.ToString());
                tw.Close();

                MessageBox.Show("Testing Result has been exported!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void onReportHelpClick(object sender, System.EventArgs e)
        {
            eJet_form_helpbrowser.Show("Report_Help");
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Re-colours the grid after each edit, since ending an edit does not raise
            // DataBindingComplete.
            RunDataBindingCompleteEvent();
        }

        private void onDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (DataGridViewValueChanged != null)
            {
                DataGridViewValueChanged();
            }
        }

        #endregion

        #region Private methods: auto-update code

        private void dataGridView1_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            RunDataBindingCompleteEvent();
        }

        private void RunDataBindingCompleteEvent()
        {
            // Uses the same filter as GetTestingDataQueryFilter, so this query returns the rows
            // the grid is bound to.
            string pass_CSE_code_filter = "";
            if (comb_CSE_code.SelectedValue != null)
            {
                pass_CSE_code_filter = comb_CSE_code.SelectedValue.ToString();
            }
            DataView tmp_dv_master_line1 = DBfunc.db_getDV(db_aid03_test.test_search(pass_CSE_code_filter));
            // Row i of the grid is labelled from row i of the fresh query, which depends on both
            // having the same count and order; a code "X1" shows as " [X1] ".
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string tmp_str = " [" + DBfunc.DBNull_str(tmp_dv_master_line1[i]["CSE_code"], "") + "] ";
                dataGridView1.Rows[i].HeaderCell.Value = tmp_str;
            }
            // Every column is visited, hidden ones included; non-numeric text is LightBlue when
            // blank and Yellow otherwise, and numbers start as GhostWhite.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    if (!general.IsNumeric(dataGridView1.Rows[i].Cells[j].Value.ToString()))
                    {
                        if (dataGridView1.Rows[i].Cells[j].Value.ToString().Trim() == "")
                        {
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.LightBlue;
                        }
                        else
                        {
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                        }
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.GhostWhite;
                        string pass_CSE_code = DBfunc.DBNull_str(tmp_dv_master_line1[i]["CSE_code"], "");

                        // The type is the column index plus 1, so only columns 0 to 3 are checked
                        // against the standard: column 0 as PD, 1 as PRI, 2 as QRSD and 3 as QT.
                        // Reordering the grid columns changes which standard each column is held
                        // to.
                        int pass_ms_type = j + 1;
                        decimal pass_value = Convert.ToDecimal(dataGridView1.Rows[i].Cells[j].Value.ToString());
                        // Pink is applied only when the box is ticked and the type is 1 to 4, so
                        // hidden numeric columns at index 4 or later are never tested against a
                        // standard.
                        if (chk_warning_color.Checked && pass_ms_type <= 4 && pass_ms_type >= 1 && (!check_if_value_normal(pass_CSE_code, pass_ms_type, pass_value)))
                        {
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.Pink;
                            abnormal_count++;
                        }
                    }
                }
            }
        }

        private void comb_CSE_code_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reloads the grid for the newly chosen record; the reload raises DataBindingComplete,
            // which re-colours it.
            LoadGridViewData();

        }

        private void comb_CSE_code_MouseDown(object sender, MouseEventArgs e)
        {
            // Saves before the drop-down opens, because picking another entry reloads the grid
            // from the database and would drop unsaved edits.
            SaveGridViewData(false);
        }

        #endregion        

        #region Private methods: form private function code

        private void btn_save_Click(object sender, System.EventArgs e)
        {
            SaveGridViewData(true);
        }

        private void btn_insert_aid03_test_result_master_line_Click(object sender, System.EventArgs e)
        {
            // This local view shadows the static standard_dv and is read in sequence order.
            DataView standard_dv = DBfunc.db_getDV(" select * from aid03_test_standard order by sequence");
            ArrayList arr = new ArrayList();
            // The delete is first in the batch, so the table is emptied and then refilled with
            // four rows per standard: PD, PRI, QRSD and QT.
            string tmp_sql = " delete from aid03_test_result_master_line ";
            arr.Add(tmp_sql);
            int count = 0;
            for (int i = 0; i < standard_dv.Count; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    count++;
                    string pass_line = count.ToString();
                    string pass_CSE_code = DBfunc.DBNull_str(standard_dv[i]["CSE_code"], "");

                    string pass_ms_discription = "";
                    switch (j)
                    {
                        case 0:
                            pass_ms_discription = "PD_ms";
                            break;
                        case 1:
                            pass_ms_discription = "PRI_ms";
                            break;
                        case 2:
                            pass_ms_discription = "QRSD_ms";
                            break;
                        case 3:
                            pass_ms_discription = "QT_ms";
                            break;
                    }

                    string pass_source_ms = "0";
                    string pass_master_line = "0";
                    string pass_line_no = count.ToString();
                    string pass_low_range_value = "0";
                    string pass_Mirror_master_line_low_ok_range = "0";
                    string pass_Mirror_master_line_high_ok_range = "0";
                    string pass_Mirror_master_line_high_range_value = "0";
                    tmp_sql = db_aid03_test_result_master_line.add(pass_line, pass_CSE_code, pass_ms_discription, pass_source_ms, pass_master_line, pass_line_no, pass_low_range_value, pass_Mirror_master_line_low_ok_range, pass_Mirror_master_line_high_ok_range, pass_Mirror_master_line_high_range_value);
                    arr.Add(tmp_sql);
                }
            }

            string tmp_msg = DBfunc.DB_doCommandS((string[])arr.ToArray(typeof(string)));
            if (tmp_msg == "")
            {
                MessageBox.Show("ok!");
            }
        }

        private bool if_verify_this_ThirdParty_license(bool if_show_form)
        {
            DataView dv_3PLicenseVerify = DBfunc.db_getDV(" select * from verify_if_third_party_licensed where check_name='CSE' ");

            // With no 'CSE' row, the result is false and no form is shown.
            if (dv_3PLicenseVerify.Count <= 0)
            {
                return false;
            }
            // A row with an empty verify_time counts as unlicensed; the form is shown only when
            // if_show_form is true, and the result is still false after it closes.
            if (DBfunc.DBNull_str(dv_3PLicenseVerify[0]["verify_time"], "") == "")
            {
                if (if_show_form)
                {
                    ejet_form_CheckCSE_License fm = new ejet_form_CheckCSE_License() { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) };
                    fm.ShowDialog();
                    fm.Close();
                }
                return false;
            }
            return true;
        }

        private void btn_build_testing_data_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            ArrayList arr = new ArrayList();
            DataView dv = DBfunc.db_getDV(" select * from aid03_test ");

            Random rnd = new Random();
            for (int i = 0; i < dv.Count; i++)
            {
                string pass_app_id = general.eJetMicro_SystemVariable_null_string();
                string pass_user_id = general.eJetMicro_SystemVariable_null_string();
                string pass_record_line = DBfunc.DBNull_str(dv[i]["record_line"], "");

                // Random.Next excludes its upper bound, so each of the four values is an integer
                // from 0 to 149, chosen independently per row.
                string rnd_0 = get_random(rnd, 0, 150).ToString();
                string rnd_1 = get_random(rnd, 0, 150).ToString();
                string rnd_2 = get_random(rnd, 0, 150).ToString();
                string rnd_3 = get_random(rnd, 0, 150).ToString();
                string pass_CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");

                string SQL = db_aid03_test.update(pass_app_id, pass_CSE_code, pass_record_line, rnd_0, rnd_1, rnd_2, rnd_3, pass_user_id);
                arr.Add(SQL);
            }
            string tmp_msg = DBfunc.DB_doCommandS((string[])arr.ToArray(typeof(string)));
            if (tmp_msg == "")
            {
                MessageBox.Show("Data created!");
            }
            else
            {
                MessageBox.Show("update fail=" + tmp_msg);
            }
        }

        private int get_random(Random rnd, int min, int max)
        {
            int result = rnd.Next(min, max);
            return result;
        }

        private void btn_clear_data_Click(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polled every 1500 ms by timer1; the && skips the reload unless the flag is "1", and
            // the flag is cleared only when the reload returns at least one row, so an empty
            // result is retried on later ticks.
            if (CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_03_ctrl_Reload_Flag == "1" && LoadGridViewData() > 0)
            {
                CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_03_ctrl_Reload_Flag = "";
                if (DataGridViewValueChanged != null)
                {
                    DataGridViewValueChanged();
                }
            }
            if (CTS_CSE_HoldingCurrentSelectedValue.get_if_auto_tracking() != "1")
            {
                return;
            }
        }

        #endregion

        #region Private methods: class functional code

        private bool check_if_value_normal(string CSE_code, int pass_ms_type, decimal pass_value)
        {
            // The code is wrapped in quotes for the RowFilter expression, so each single quote
            // inside it is doubled; a null code filters on the empty string.
            standard_dv.RowFilter = " CSE_code='" + (CSE_code ?? "").Replace("'", "''") + "' ";
            // Zero matches or several matches both count as abnormal, so a code without exactly
            // one standard row is always flagged.
            if (standard_dv.Count != 1)
            {
                return false;
            }

            // The tolerance stays 0 and the standard 0 for any type outside 1 to 4, so there only
            // the value 0 would pass.
            decimal default_ag = 0.000000m;
            decimal standard_value = 0.0m;
            switch (pass_ms_type)
            {
                case 1:     //PD
                    default_ag = 10.000000m;
                    standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["PD_ms_standard"], "0"));
                    break;
                case 2:     // PRI
                    default_ag = 10.000000m;
                    standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["PRI_ms_standard"], "0"));
                    break;
                case 3:     // QRSD
                    default_ag = 10.000000m;
                    standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["QRSD_ms_standard"], "0"));
                    break;
                case 4:     // QT
                    default_ag = 25.000000m;//比較特殊 , 使用 25 數據
                    standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["QT_ms_standard"], "0"));
                    break;
            }
            // Sign is dropped so that the gap counts the same above and below: a PD of 112 against
            // a standard of 100 gives 12, over 10, so it is abnormal, while a QT of 420 against
            // 400 gives 20, within 25.
            decimal diff = pass_value - standard_value;//1-3=>(-2)  3-1 (=>2)
            if (diff < 0.0m)
            {
                diff = diff * (decimal)(-1.0);
            }
            if (diff <= default_ag)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void chk_warning_color_CheckedChanged(object sender, EventArgs e)
        {
            // Saves first, because the reload at the end rebinds the grid from the database.
            SaveGridViewData(false);
            // The license is checked only when the box is being ticked after construction; an
            // unticked box or construction-time change goes straight to the reload.
            if (chk_warning_color.Checked == true
                && initial_load_time > 0
                && (!if_verify_this_ThirdParty_license(true))
                )
            {
                // Re-reads the license without the form, so a license completed in the form keeps
                // the box ticked; setting Checked to false re-enters this handler, which reloads
                // the grid, so this call just returns.
                chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
                if (chk_warning_color.Checked == false)
                {
                    return;
                }
            }
            LoadGridViewData();
        }

        /// <summary>
        /// Evaluate query string based on all the filters.
        /// </summary>
        /// <returns></returns>
        private string GetTestingDataQueryFilter()
        {
            string pass_CSE_code_filter = "";
            if (comb_CSE_code.SelectedValue != null)
            {
                // The "All" entry carries an empty Id, so its filter is the empty string passed to
                // test_search.
                pass_CSE_code_filter = comb_CSE_code.SelectedValue.ToString();
            }
            return db_aid03_test.test_search(pass_CSE_code_filter);
        }

        /// <summary>
        /// display the data columns into the data grid view
        /// </summary>
        private int LoadGridViewData()
        {
            // Binding raises DataBindingComplete, which re-colours the grid; the returned count
            // lets the timer tell an empty result from a loaded one.
            DataView tmp_dv_master_line1 = DBfunc.db_getDV(GetTestingDataQueryFilter());
            dataGridView1.DataSource = tmp_dv_master_line1;
            return tmp_dv_master_line1.Count;
        }

        private void InitWaveformRecordCombo() 
        { 
            // Display and Id hold the same code for each real record; only the leading "All" row
            // has different text and an empty Id.
            DataTable dt = new DataTable(); 
            dt.Columns.Add(new DataColumn("Display", typeof(string))); 
            dt.Columns.Add(new DataColumn("Id", typeof(string)));            
            comb_CSE_code.DataSource = dt; 
            comb_CSE_code.DisplayMember = "Display"; 
            comb_CSE_code.ValueMember = "Id";
            
            DataView dv_CSE_code = DBfunc.db_getDV(" select *  from CSE_code  order by sequence ");
            dt.Rows.Add(dt.NewRow());
            int tmp_i = 0;
            dt.Rows[tmp_i][0] = "All";
            dt.Rows[tmp_i][1] = "";

            for (int i = 0; i < dv_CSE_code.Count; i++)
            {
                dt.Rows.Add(dt.NewRow());
                tmp_i = i + 1;
                dt.Rows[tmp_i][0] = DBfunc.DBNull_str(dv_CSE_code[i]["CSE_code"], "");
                dt.Rows[tmp_i][1] = DBfunc.DBNull_str(dv_CSE_code[i]["CSE_code"], "");
            }
            // The first selection and first load happen only when at least one code exists; with
            // no codes, the grid stays unbound.
            if (dv_CSE_code.Count > 0) 
            { 
                comb_CSE_code.SelectedIndex = 0;
                LoadGridViewData();
            }
        }

        // Validation
        private void SaveGridViewData(bool if_show_message)
        {
            ArrayList arr = new ArrayList();
            StringBuilder ll_msg = new StringBuilder();
            string tmp_msg = "";
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string pass_CSE_code = dataGridView1["CSE_code", i].Value.ToString();
                string pass_record_line = dataGridView1["record_line", i].Value.ToString();

                string pass_PD_ms_input = dataGridView1["PD_ms_input", i].Value.ToString();
                // A non-empty message from ui_saved_message means the value is saved as an empty
                // string, and that message is added to the summary only if the same text is not
                // already in it.
                tmp_msg = error_message.ui_saved_message(pass_PD_ms_input);
                if (tmp_msg != "")
                { pass_PD_ms_input = ""; if (ll_msg.ToString().IndexOf(tmp_msg) == -1) { ll_msg = ll_msg.Append(tmp_msg); } }

                string pass_PRI_ms_input = dataGridView1["PRI_ms_input", i].Value.ToString();
                tmp_msg = error_message.ui_saved_message(pass_PRI_ms_input);
                if (tmp_msg != "")
                { pass_PRI_ms_input = ""; if (ll_msg.ToString().IndexOf(tmp_msg) == -1) { ll_msg = ll_msg.Append(tmp_msg); } }

                string pass_QRSD_ms_input = dataGridView1["QRSD_ms_input", i].Value.ToString();
                tmp_msg = error_message.ui_saved_message(pass_QRSD_ms_input);
                if (tmp_msg != "")
                { pass_QRSD_ms_input = ""; if (ll_msg.ToString().IndexOf(tmp_msg) == -1) { ll_msg = ll_msg.Append(tmp_msg); } }
                
                string pass_QT_ms_input = dataGridView1["QT_ms_input", i].Value.ToString();
                tmp_msg = error_message.ui_saved_message(pass_QT_ms_input);
                if (tmp_msg != "")
                { pass_QT_ms_input = ""; if (ll_msg.ToString().IndexOf(tmp_msg) == -1) { ll_msg = ll_msg.Append(tmp_msg); } }

                string pass_app_id = general.eJetMicro_SystemVariable_null_string();
                string pass_user_id = general.eJetMicro_SystemVariable_null_string();
                string SQL = db_aid03_test.update(pass_app_id,
                    pass_CSE_code, pass_record_line,
                    pass_PD_ms_input, pass_PRI_ms_input, pass_QRSD_ms_input, pass_QT_ms_input, pass_user_id);
                arr.Add(SQL);
            }
            // All rows are written in one batch, and the validation summary replaces "Data Saved!"
            // when any value was blanked; a database failure is shown even in silent mode.
            tmp_msg = DBfunc.DB_doCommandS((string[])arr.ToArray(typeof(string)));
            if (tmp_msg == "")
            {
                if(if_show_message)
                {
                    if (ll_msg.ToString() == "")
                    {
                        MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(ll_msg.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("update fail=" + tmp_msg);
            }
        }

        private void ShowTestingResult()
        {
            // Shows the result panel before navigating, and the report address passes
            // testing_master_aid as a query parameter.
            IsDataVisible = false;
            string pass_testing_master_aid = "3";
            string pass_get_report_address = general.http_start_location() + "?testing_master_aid=" + pass_testing_master_aid;
            if (general.IsNumeric(pass_testing_master_aid))
            {
                // The page is blanked first, so the report is reloaded even when the address is
                // unchanged.
                webBrowserResult.DocumentText = "";  // to refresh the page
                webBrowserResult.Navigate(pass_get_report_address);
            }
        }

        private bool CheckInputDataComplete()
        {
            DataView tmpDataView = DBfunc.db_getDV(GetTestingDataQueryFilter());
            string[] inputFields = { "PD_ms_input", "PRI_ms_input", "QRSD_ms_input", "QT_ms_input" };
            // Each row must have all four inputs blank or all four filled; PD 80 with PRI blank
            // fails, while an all-blank row or an empty view passes.
            for (int i = 0; i < tmpDataView.Count; i++)
            {
                bool isFirstFieldNull = string.IsNullOrEmpty(DBfunc.DBNull_str(tmpDataView[i][inputFields[0]], ""));
                foreach (string field in inputFields)
                {
                    bool isCurrentFieldNull = string.IsNullOrEmpty(DBfunc.DBNull_str(tmpDataView[i][field], ""));
                    //XOR
                    if (isCurrentFieldNull != isFirstFieldNull)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
