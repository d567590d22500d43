/*
 * A WinForms user control for editing three millisecond inputs (PD, QRSD, QT) on rows of the
 * aid04_test table. The rows are filtered by record code, noise code, Digital/Analog mode, record
 * line and a 50 Hz/60 Hz noise choice. Each filter's MouseDown handler saves the grid before the
 * selection changes, and its SelectedIndexChanged or CheckedChanged handler then reloads the grid
 * through LoadGridViewData; DataBindingComplete labels and colours the rows. onCompare saves,
 * checks that each row is complete, runs the aid04_test_report steps and swaps to a browser panel
 * showing the result. A 2-second timer reloads when a shared flag is set and can follow the record
 * and noise selections held in CTS_CSE_HoldingCurrentSelectedValue.
 */
namespace NorteVel {
    using evteRio;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Other code reaches this control only through the public members near the end; everything
    /// else is driven by the control's own UI events and its timer.
    /// </summary>
    public class ejet_uu_aid_04_ctrl : UserControl, IPageControl {
        private IContainer components;
        private ejet_form_information ejet_form_information1;
        private Panel panelResult;
        private Button btn_export_report;
        private Button btn_close_testing_result;
        private WebBrowser webBrowserResult;
        /// <summary>
        /// Chooses the target folder for the exported report.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialogExport;
        private Panel panel1;
        /// <summary>
        /// Supplies the testing date that is printed into the exported report.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        /// <summary>
        /// panelData and panelResult fill the same area, and the IsDataVisible setter keeps exactly
        /// one of them visible.
        /// </summary>
        private Panel panelData;
        private Panel panelDataBottom;
        private Panel panelDataTop;
        private Label labelFilterRecord;
        private Label labelFilterMeasurement;

        /// <summary>
        /// The order of these calls matters. InitDefaultNoise50_or_60 must set the noise checkboxes
        /// before InitNoiseCombo reads them to choose which noise code to hide. Each Init method
        /// reloads the grid. Until InitRecordLineCombo runs, comboRecordLine has no data source and
        /// its SelectedValue is null, so the earlier loads use an empty record-line filter.
        /// </summary>
        public ejet_uu_aid_04_ctrl() {
            InitializeComponent();
            InitDefaultNoise50_or_60();
            InitWaveformRecordCombo();
            InitNoiseCombo();
            InitRecordLineCombo();

            // Disabling the control blocks input. timer1 is a component rather than a child
            // control, so its ticks keep running.
            if (Program.IsRunDemo) {
                this.Enabled = false;
            }
        }
        /// <summary>
        /// Returns the noise_code of the first row flagged if_current_not_selected=1, or "N2" when
        /// no row is flagged. A flagged row whose code is DBNull yields "". The query has no ORDER
        /// BY, so if several rows are flagged, the database's row order decides which one wins.
        /// </summary>
        private string get_default_not_select_noise() {
            string not_selected_noise = "N2";
            DataView loDataView = DBfunc.db_getDV(" select * from noise_code where if_current_not_selected=1 ");
            if (loDataView.Count > 0) {
                not_selected_noise = DBfunc.DBNull_str(loDataView[0]["noise_code"], "");
            }
            return not_selected_noise;
        }
        private void check_if_insert_aid04_test_temp() {
            ArrayList mySQL = new ArrayList();
            DataView loDataView_CSE_code_30 = DBfunc.db_getDV(" select * from CSE_code where if_nosise=1 order by sequence ");
            DataView loDataView_Noise = DBfunc.db_getDV(" select * from noise_code where if_nosise=1 order by sequence ");
            int loop_count = 0;
            string deleteSQL = " delete from aid04_test ";
            mySQL.Add(deleteSQL);
            for (int CSE_30_idx = 0; CSE_30_idx < loDataView_CSE_code_30.Count; CSE_30_idx++) {
                for (int Noise_idx = 0; Noise_idx < loDataView_Noise.Count; Noise_idx++) {
                    for (int line_record_idx = 0; line_record_idx <= 5; line_record_idx++) {
                        loop_count++;
                        string record_id = loop_count.ToString();
                        string CSE_code = DBfunc.DBNull_str(loDataView_CSE_code_30[CSE_30_idx]["CSE_code"], "");
                        string noise_code = DBfunc.DBNull_str(loDataView_Noise[Noise_idx]["noise_code"], "");
                        string record_line = line_record_idx.ToString();
                        string noise_name = DBfunc.DBNull_str(loDataView_Noise[Noise_idx]["noise_name"], "");
                        string PD_ms_input = "";
                        string QRSD_ms_input = "";
                        string QT_ms_input = "";
                        string sequence = loop_count.ToString();
                        string theData = db_aid04_test.add(record_id, CSE_code, noise_code, record_line, noise_name, PD_ms_input, QRSD_ms_input, QT_ms_input, sequence);
                        mySQL.Add(theData);
                    }
                }
            }
            // The delete and all the inserts go to DB_doCommandS as one batch, and the
            // confirmation appears only when it returns an empty string.
            if (DBfunc.DB_doCommandS((string[])mySQL.ToArray(typeof(string))) == "") {
                MessageBox.Show("Data created!");
            }
        }
        /// <summary>
        /// Rebuilds the same query that GetTestingDataQueryFilter builds and runs it again to get
        /// the label fields for each row. This assumes the second result has at least as many rows
        /// as the grid, in the same order.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            string tmp_CSE_code = "";
            if (this.comb_CSE_code.SelectedValue != null) {
                tmp_CSE_code = this.comb_CSE_code.SelectedValue.ToString();
            }
            string tmp_noise_code = "";
            if (this.comb_noise_code.SelectedValue != null) {
                tmp_noise_code = this.comb_noise_code.SelectedValue.ToString();
            }
            string tmp_D_A = "";
            if (radioButton1.Checked == true) {
                tmp_D_A = "Digital";
            }
            if (radioButton2.Checked == true) {
                tmp_D_A = "Analog";
            }
            string tmp_record_line = "";
            if (this.comboRecordLine.SelectedValue != null) {
                tmp_record_line = this.comboRecordLine.SelectedValue.ToString();
            }
            // The noise code passed here follows the checkbox mapping used throughout: 50 Hz
            // checked gives "N2", 60 Hz checked gives "N1", and "N2" is used when neither is
            // checked.
            string noise_selected = "N2";
            if (this.chk_Noise50.Checked == true) {
                noise_selected = "N2";
            }
            if (this.chk_Noise60.Checked == true) {
                noise_selected = "N1";
            }
            DataView loDataView_display = DBfunc.db_getDV(db_aid04_test.test_search(tmp_CSE_code, tmp_noise_code, tmp_D_A, tmp_record_line, noise_selected));
            for (int rowIdx = 0; rowIdx < this.dataGridView1.Rows.Count; rowIdx++) {
                string recordString = "  [Record " + DBfunc.DBNull_str(loDataView_display[rowIdx]["record_line"], "") + "]   ";
                string message = " [" + DBfunc.DBNull_str(loDataView_display[rowIdx]["CSE_code"], "") + "] ";
                if (radioButton1.Checked == true) {
                    recordString = "";
                }
                string headerTitle = message + recordString + DBfunc.DBNull_str(loDataView_display[rowIdx]["noise_name"], "");
                this.dataGridView1.Rows[rowIdx].HeaderCell.Value = headerTitle;
            }
            // Colours every cell, hidden columns included. Blank or whitespace-only cells are
            // light blue, non-numeric text is yellow, and numeric values are ghost white.
            for (int rowIdx = 0; rowIdx < this.dataGridView1.Rows.Count; rowIdx++) {
                for (int colIdx = 0; colIdx < this.dataGridView1.Columns.Count; colIdx++) {
                    if (general.IsNumeric(DBfunc.DBNull_str(this.dataGridView1.Rows[rowIdx].Cells[colIdx].Value, "")) == false) {
                        if (DBfunc.DBNull_str(this.dataGridView1.Rows[rowIdx].Cells[colIdx].Value, "").Trim() == "") {
                            this.dataGridView1.Rows[rowIdx].Cells[colIdx].Style.BackColor = Color.LightBlue;
                        } else {
                            this.dataGridView1.Rows[rowIdx].Cells[colIdx].Style.BackColor = Color.Yellow;
                        }
                    } else {
                        this.dataGridView1.Rows[rowIdx].Cells[colIdx].Style.BackColor = Color.GhostWhite;
                    }
                }
            }
        }
        private void comb_line_record_SelectedIndexChanged(object sender, EventArgs e) {
            LoadGridViewData();
        }
        /// <summary>
        /// Each filter control saves on MouseDown, before its value changes, so that the reload
        /// raised afterwards by the change handler does not discard grid edits made under the old
        /// filter.
        /// </summary>
        private void comb_CSE_code_MouseDown(object sender, MouseEventArgs e) {
            SaveGridViewData(false);
        }
        private void btn_save_Click(object sender, EventArgs e) {
            SaveGridViewData(true);
        }
        private void comb_CSE_code_SelectedIndexChanged(object sender, EventArgs e) {
            LoadGridViewData();
        }
        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            LoadGridViewData();
        }
        private void radioButton2_CheckedChanged(object sender, EventArgs e) {
            LoadGridViewData();
        }
        /// <summary>
        /// Saves first, then forces Digital mode, resets the record line to "All" and hides that
        /// combo. Each of these assignments can raise a handler that reloads the grid.
        /// </summary>
        private void radioButton1_MouseDown(object sender, MouseEventArgs e) {
            SaveGridViewData(false);

            radioButton1.Checked = true;
            radioButton2.Checked = false;
            comboRecordLine.SelectedIndex = 0;
            comboRecordLine.Visible = false;
        }
        /// <summary>
        /// Mirrors the Digital handler, but shows the record line combo so that Analog rows can be
        /// narrowed to a single line.
        /// </summary>
        private void radioButton2_MouseDown(object sender, MouseEventArgs e) {
            SaveGridViewData(false);

            radioButton2.Checked = true;
            radioButton1.Checked = false;
            comboRecordLine.SelectedIndex = 0;
            comboRecordLine.Visible = true;
        }
        private void comb_noise_code_SelectedIndexChanged(object sender, EventArgs e) {
            LoadGridViewData();
        }
        private void comb_noise_code_MouseDown(object sender, MouseEventArgs e) {
            SaveGridViewData(false);
        }
        private void comb_line_record_MouseDown(object sender, MouseEventArgs e) {
            SaveGridViewData(false);
        }
        /// <summary>
        /// The two noise checkboxes act as an exclusive pair. The checked one is disabled, so it
        /// can be changed only by clicking the other. After the swap, the noise combo is rebuilt
        /// without the hidden code and the choice is stored in the database.
        /// </summary>
        private void chk_Noise50_MouseDown(object sender, MouseEventArgs e) {
            SaveGridViewData(false);

            chk_Noise50.Checked = true;
            chk_Noise50.Enabled = false;
            chk_Noise60.Checked = false;
            chk_Noise60.Enabled = true;
            InitNoiseCombo();
            update_noise_code_NotSelectedStatus();
        }
        private void chk_Noise60_MouseDown(object sender, MouseEventArgs e) {
            SaveGridViewData(false);

            chk_Noise50.Checked = false;
            chk_Noise50.Enabled = true;
            chk_Noise60.Checked = true;
            chk_Noise60.Enabled = false;
            InitNoiseCombo();
            update_noise_code_NotSelectedStatus();
        }
        /// <summary>
        /// Stores the choice as if_current_not_selected flags: 50 Hz marks N2 as not selected and
        /// clears N1, and 60 Hz does the reverse. get_default_not_select_noise reads these flags
        /// back at the next start. If neither box is checked, an empty batch is sent.
        /// </summary>
        private void update_noise_code_NotSelectedStatus() {
            ArrayList mySQL = new ArrayList();
            if (chk_Noise50.Checked == true) {
                string theSQL = "update noise_code set  if_current_not_selected=0 where noise_code='N1' ";
                mySQL.Add(theSQL);
                theSQL = "update noise_code set  if_current_not_selected=1 where noise_code='N2' ";
                mySQL.Add(theSQL);
            }
            if (chk_Noise60.Checked == true) {
                string theSQL = "update noise_code set  if_current_not_selected=1 where noise_code='N1' ";
                mySQL.Add(theSQL);
                theSQL = "update noise_code set  if_current_not_selected=0 where noise_code='N2' ";
                mySQL.Add(theSQL);
            }
            string ret = DBfunc.DB_doCommandS((string[])mySQL.ToArray(typeof(string)));
            if (ret != "") {
                MessageBox.Show(ret);
            }
        }
        private void btn_clear_data_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Row 0 is "All" with the value "", which the query treats as no filter. Rows 1 onward
        /// hold each record code as both the display text and the value. The table is bound before
        /// its rows are added, and the combo picks up the added rows. The grid is loaded here only
        /// when at least one code exists.
        /// </summary>
        private void InitWaveformRecordCombo() {
            DataTable displayTable = new DataTable();
            displayTable.Columns.Add(new DataColumn("Display", typeof(string)));
            displayTable.Columns.Add(new DataColumn("Id", typeof(string)));
            comb_CSE_code.DataSource = displayTable;
            comb_CSE_code.DisplayMember = "Display";
            comb_CSE_code.ValueMember = "Id";
            DataView loDataView = DBfunc.db_getDV(" select *  from CSE_code where if_nosise=1  order by sequence ");
            displayTable.Rows.Add(displayTable.NewRow());
            displayTable.Rows[0][0] = "All";
            displayTable.Rows[0][1] = "";
            for (int i = 0; i < loDataView.Count; i++) {
                displayTable.Rows.Add(displayTable.NewRow());
                displayTable.Rows[i + 1][0] = DBfunc.DBNull_str(loDataView[i]["CSE_code"], "");
                displayTable.Rows[i + 1][1] = DBfunc.DBNull_str(loDataView[i]["CSE_code"], "");
            }
            if (loDataView.Count > 0) {
                comb_CSE_code.SelectedIndex = 0;
                LoadGridViewData();
            }
        }
        private void InitNoiseCombo() {
            DataTable displayTable = new DataTable();
            displayTable.Columns.Add(new DataColumn("Display", typeof(string)));
            displayTable.Columns.Add(new DataColumn("Id", typeof(string)));
            comb_noise_code.DataSource = displayTable;
            comb_noise_code.DisplayMember = "Display";
            comb_noise_code.ValueMember = "Id";
            DataView loDataView = DBfunc.db_getDV(" select *  from noise_code where if_nosise=1  order by sequence ");
            // The checkbox state overrides the stored default, so after a checkbox click the
            // stored flag and this list cannot disagree.
            string not_selected_noise = get_default_not_select_noise();
            if (chk_Noise50.Checked == true) {
                not_selected_noise = "N2";
            }
            if (chk_Noise60.Checked == true) {
                not_selected_noise = "N1";
            }
            // Drops the hidden noise code from the list. For example, with 50 Hz checked, rows
            // whose code is N2 are filtered out. The list then shows noise names but returns noise
            // codes as values.
            loDataView.RowFilter = " noise_code <> '" + not_selected_noise + "'";
            displayTable.Rows.Add(displayTable.NewRow());
            displayTable.Rows[0][0] = "All";
            displayTable.Rows[0][1] = "";
            for (int i = 0; i < loDataView.Count; i++) {
                displayTable.Rows.Add(displayTable.NewRow());
                displayTable.Rows[i + 1][0] = DBfunc.DBNull_str(loDataView[i]["noise_name"], "");
                displayTable.Rows[i + 1][1] = DBfunc.DBNull_str(loDataView[i]["noise_code"], "");
            }
            if (loDataView.Count > 0) {
                comb_noise_code.SelectedIndex = 0;
                LoadGridViewData();
            }
        }
        private void InitRecordLineCombo() {
            DataTable displayTable = new DataTable();
            displayTable.Columns.Add(new DataColumn("Display", typeof(string)));
            displayTable.Columns.Add(new DataColumn("Id", typeof(string)));
            comboRecordLine.DataSource = displayTable;
            comboRecordLine.DisplayMember = "Display";
            comboRecordLine.ValueMember = "Id";
            displayTable.Rows.Add(displayTable.NewRow());
            displayTable.Rows[0][0] = "All";
            displayTable.Rows[0][1] = "";
            for (int i = 0; i < 5; i++) {
                displayTable.Rows.Add(displayTable.NewRow());
                displayTable.Rows[i + 1][0] = "Record Line " + (i + 1).ToString();
                displayTable.Rows[i + 1][1] = (i + 1).ToString();
            }
            comboRecordLine.SelectedIndex = 0;
            LoadGridViewData();
        }
        /// <summary>
        /// If the stored code is neither N1 nor N2, the checkbox states set in InitializeComponent
        /// (50 Hz checked and disabled) stay as they are.
        /// </summary>
        private void InitDefaultNoise50_or_60() {
            string default_not_select_noise = get_default_not_select_noise();
            if (default_not_select_noise == "N2") {
                chk_Noise50.Checked = true;
                chk_Noise50.Enabled = false;
                chk_Noise60.Checked = false;
                chk_Noise60.Enabled = true;
            }
            if (default_not_select_noise == "N1") {
                chk_Noise50.Checked = false;
                chk_Noise50.Enabled = true;
                chk_Noise60.Checked = true;
                chk_Noise60.Enabled = false;
            }
        }
        /// <summary>
        /// Returns the SQL text produced by db_aid04_test.test_search, not a filter object.
        /// LoadGridViewData and CheckInputDataComplete both run it, so they always see the same row
        /// set.
        /// </summary>
        private string GetTestingDataQueryFilter() {
            // All value(s) can be selected, there are default("") values for each filter
            string tmp_CSE_code = "";
            if (comb_CSE_code.SelectedValue != null) {
                tmp_CSE_code = comb_CSE_code.SelectedValue.ToString();
            }
            string tmp_noise_code = "";
            if (comb_noise_code.SelectedValue != null) {
                tmp_noise_code = comb_noise_code.SelectedValue.ToString();
            }
            string tmp_D_A = "";
            if (radioButton1.Checked == true) {
                tmp_D_A = "Digital";
            }
            if (radioButton2.Checked == true) {
                tmp_D_A = "Analog";
            }
            string tmp_record_line = "";
            if (this.comboRecordLine.SelectedValue != null) {
                tmp_record_line = this.comboRecordLine.SelectedValue.ToString();
            }
            string noise_selected = "N2";
            if (this.chk_Noise50.Checked == true) {
                noise_selected = "N2";
            }
            if (this.chk_Noise60.Checked == true) {
                noise_selected = "N1";
            }
            return db_aid04_test.test_search(tmp_CSE_code, tmp_noise_code, tmp_D_A, tmp_record_line, noise_selected);
        }
        /// <summary>
        /// Binding the new view raises DataBindingComplete, which relabels and recolours the rows.
        /// The returned row count lets timer1_Tick tell whether anything was loaded.
        /// </summary>
        private int LoadGridViewData() {
            DataView loDataView = DBfunc.db_getDV(GetTestingDataQueryFilter());
            this.dataGridView1.DataSource = loDataView;
            return loDataView.Count;
        }
        /// <summary>
        /// Writes every displayed row back as an update keyed by the hidden CSE_code, noise_code
        /// and record_line cells; record_id, sequence and noise_name are passed the system
        /// null-string value. These three key cells must be non-null because .ToString() is called
        /// on them directly. An input that error_message.ui_saved_message rejects is saved as "",
        /// and its message is appended to validateResult only once, however many cells fail the
        /// same way.
        /// </summary>
        private void SaveGridViewData(bool if_show_message) {
            ArrayList mySQL = new ArrayList();
            StringBuilder validateResult = new StringBuilder();

            for (int rowIdx = 0; rowIdx < this.dataGridView1.Rows.Count; rowIdx++) {
                string CSE_code = this.dataGridView1["CSE_code", rowIdx].Value.ToString();
                string record_line = this.dataGridView1["record_line", rowIdx].Value.ToString();
                string PD_ms_input = (string)this.dataGridView1["PD_ms_input", rowIdx].Value.ToString();
                string ui_value_result = error_message.ui_saved_message(PD_ms_input);
                if (ui_value_result != "") {
                    PD_ms_input = "";
                    if (validateResult.ToString().IndexOf(ui_value_result) == -1) {
                        validateResult = validateResult.Append(ui_value_result);
                    }
                }

                string QRSD_ms_input = (string)this.dataGridView1["QRSD_ms_input", rowIdx].Value.ToString();
                ui_value_result = error_message.ui_saved_message(QRSD_ms_input);
                if (ui_value_result != "") {
                    QRSD_ms_input = "";
                    if (validateResult.ToString().IndexOf(ui_value_result) == -1) {
                        validateResult = validateResult.Append(ui_value_result);
                    }
                }
                string QT_ms_input = (string)this.dataGridView1["QT_ms_input", rowIdx].Value.ToString();
                ui_value_result = error_message.ui_saved_message(QT_ms_input);
                if (ui_value_result != "") {
                    QT_ms_input = "";
                    if (validateResult.ToString().IndexOf(ui_value_result) == -1) {
                        validateResult = validateResult.Append(ui_value_result);
                    }
                }
                string sequence = general.eJetMicro_SystemVariable_null_string();
                string record_id = general.eJetMicro_SystemVariable_null_string();
                string noise_code = dataGridView1["noise_code", rowIdx].Value.ToString();
                string noise_name = general.eJetMicro_SystemVariable_null_string();
                string theData = db_aid04_test.update(record_id, CSE_code, noise_code, record_line, noise_name, PD_ms_input, QRSD_ms_input, QT_ms_input, sequence);
                mySQL.Add(theData);
            }
            // All row updates go as one batch. A database failure is always shown. The "saved" or
            // validation message appears only when if_show_message is true and the batch
            // succeeded.
            string ret = DBfunc.DB_doCommandS((string[])mySQL.ToArray(typeof(string)));
            if (ret == "") {
                if (if_show_message) {
                    if (validateResult.ToString() == "") {
                        MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else {
                        MessageBox.Show(validateResult.ToString());
                    }
                }
            } else { MessageBox.Show("update fail=" + ret); }
        }
        /// <summary>
        /// Invoked by the IsDataVisible setter whenever the data and result panels swap.
        /// </summary>
        public DataVisibleChangedHandler DataVisibleChanged { get; set; }
        /// <summary>
        /// Raised when a grid cell is edited and when the timer's reload succeeds.
        /// </summary>
        public event DataGridViewValueChangedHandler DataGridViewValueChanged;
        public bool IsDigitalSelected { get { return false; } }
        /// <summary>
        /// Reading it reports the data panel's visibility. Only this class can set it, and setting
        /// it hides the other panel and then notifies DataVisibleChanged.
        /// </summary>
        public bool IsDataVisible {
            get { return panelData.Visible; }
            private set {
                panelData.Visible = value;
                panelResult.Visible = !value;
                if (DataVisibleChanged != null) {
                    DataVisibleChanged();
                }
            }
        }
        /// <summary>
        /// Reads the input columns 0 to 2 (PD, QRSD, QT). With no rows, true.
        /// </summary>
        public bool IsDataEmpty {
            get {
                for (int rowIdx = 0; rowIdx < this.dataGridView1.Rows.Count; rowIdx++) {
                    // Columns 0 to 2 are PD, QRSD and QT only because InitializeComponent adds
                    // those columns first, so reordering AddRange would change what this property
                    // checks. Whitespace-only cells count as empty.
                    for (int cellIdx = 0; cellIdx < 3; cellIdx++) {
                        if (this.dataGridView1.Rows[rowIdx].Cells[cellIdx].Value != null && !string.IsNullOrEmpty(this.dataGridView1.Rows[rowIdx].Cells[cellIdx].Value.ToString().Trim())) {
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        public bool IsExcluded { get { return false; } }
        public bool IsExcludedColIdx(int colIdx) { return false; }
        /// <summary>
        /// The order of steps matters. The grid is saved silently first, because
        /// CheckInputDataComplete and the report steps read from the database, not from the grid.
        /// An incomplete row stops the comparison before any report step runs.
        /// </summary>
        public void onCompare() {
            SaveGridViewData(false);
            if (!CheckInputDataComplete()) {
                MessageBox.Show("Error: the testing data is not complete", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string tmp_CSE_code = "";
            if (this.comb_CSE_code.SelectedValue != null) {
                tmp_CSE_code = this.comb_CSE_code.SelectedValue.ToString();
            }
            string tmp_noise_code = "";
            if (this.comb_noise_code.SelectedValue != null) {
                tmp_noise_code = this.comb_noise_code.SelectedValue.ToString();
            }
            string tmp_D_A = "Digital";
            string noise_selected = "N2";
            if (this.chk_Noise50.Checked == true) {
                noise_selected = "N2";
            }
            if (this.chk_Noise60.Checked == true) {
                noise_selected = "N1";
            }
            // Step one always runs with "Digital" (record line 0) whatever the radio buttons say,
            // so the Analog record line choice is not applied to it. The radio choice is read only
            // afterwards, to decide whether step two runs.
            if (aid04_test_report.process_step01(db_aid04_test.test_search(tmp_CSE_code, tmp_noise_code, tmp_D_A, "", noise_selected)) != "") {
                MessageBox.Show("error=4837822!");
                return;
            }
            if (radioButton1.Checked == true) {
                tmp_D_A = "Digital";
            }
            if (radioButton2.Checked == true) {
                tmp_D_A = "Analog";
            }
            if (tmp_D_A == "Analog") {
                aid04_test_report.process_step02();
            }

            // Any earlier mode suffix is removed before the current one is added. For example, "T
            // (Digital)" becomes "T (Analog)" when Analog is selected, so repeated comparisons
            // never stack suffixes.
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Digital)", "");
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Analog)", "");
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + " (" + tmp_D_A + ")";
            ShowTestingResult();
        }
        /// <summary>
        /// Clears PD, QRSD and QT only for the rows currently displayed, that is, the active
        /// filter. The key columns are kept, so the rows remain and the reload shows them blank.
        /// Answering No leaves everything unchanged.
        /// </summary>
        public void onClear() {
            DialogResult dr1 = MessageBox.Show("Confirm To Clear Current Displaying Data?", general.ToolName, MessageBoxButtons.YesNo);
            if (dr1 == System.Windows.Forms.DialogResult.No) {
                return;
            }
            else {
                ArrayList mySQL = new ArrayList();
                for (int rowIdx = 0; rowIdx < this.dataGridView1.Rows.Count; rowIdx++) {
                    string CSE_code = this.dataGridView1["CSE_code", rowIdx].Value.ToString();
                    string record_line = this.dataGridView1["record_line", rowIdx].Value.ToString();
                    string PD_ms_input = "";
                    string QRSD_ms_input = "";
                    string QT_ms_input = "";
                    string sequence = general.eJetMicro_SystemVariable_null_string();
                    string record_id = general.eJetMicro_SystemVariable_null_string();
                    string noise_code = this.dataGridView1["noise_code", rowIdx].Value.ToString();
                    string noise_name = general.eJetMicro_SystemVariable_null_string();
                    string theData = db_aid04_test.update(record_id, CSE_code, noise_code, record_line, noise_name, PD_ms_input, QRSD_ms_input, QT_ms_input, sequence);
                    mySQL.Add(theData);
                }
                string ret = DBfunc.DB_doCommandS((string[])mySQL.ToArray(typeof(string)));
                if (ret == "") {
                    LoadGridViewData();
                    MessageBox.Show("Data Clear!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } else { MessageBox.Show("update fail=" + ret); }
            }

        }
        public void onSave() {
            SaveGridViewData(true);
        }
        /// <summary>
        /// Runs every 2000 ms. The reload flag is cleared only when the load returns at least one
        /// row, so an empty result is retried on every tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            if (CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_04_ctrl_Reload_Flag == "1") {
                // data loaded will reset the flag
                if (LoadGridViewData() > 0) {
                    CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_04_ctrl_Reload_Flag = "";
                    if (DataGridViewValueChanged != null) {
                        DataGridViewValueChanged();
                    }
                }
            }
            if (CTS_CSE_HoldingCurrentSelectedValue.get_if_auto_tracking() != "1") {
                return;
            }
            // Record codes are matched by display text, which equals the value in this combo. If
            // the code is missing, the method returns before the noise code is synced. Selections
            // set in code do not pass through the MouseDown save, so unsaved grid edits are
            // replaced by the reload this selection causes.
            if (this.comb_CSE_code.SelectedValue != null) {
                if (this.comb_CSE_code.SelectedValue.ToString() != CTS_CSE_HoldingCurrentSelectedValue.get_current_CSE_code()) {
                    string theValue = CTS_CSE_HoldingCurrentSelectedValue.get_current_CSE_code();
                    bool if_bFound = false;
                    for (int i = 0; i < this.comb_CSE_code.Items.Count; i++) {
                        if (this.comb_CSE_code.GetItemText(this.comb_CSE_code.Items[i]) == theValue) {
                            if_bFound = true;
                        }
                    }
                    if (if_bFound) {
                        this.comb_CSE_code.SelectedValue = theValue;
                    } else {
                        return;
                    }
                }
            }
            if (this.comb_noise_code.SelectedValue != null) {
                if (this.comb_noise_code.SelectedValue.ToString() != CTS_CSE_HoldingCurrentSelectedValue.get_current_noise_code()) {
                    // The match uses the noise name, because this combo shows names, but the
                    // selection is then set by noise code. A name that is missing from the list,
                    // for example the currently hidden noise, leaves the selection as it is.
                    string theValue = CTS_CSE_HoldingCurrentSelectedValue.get_current_noise_name();
                    bool if_bFound = false;
                    for (int i = 0; i < this.comb_noise_code.Items.Count; i++) {
                        if (this.comb_noise_code.GetItemText(this.comb_noise_code.Items[i]) == theValue) {
                            if_bFound = true;
                        }
                    }
                    if (if_bFound) {
                        this.comb_noise_code.SelectedValue = CTS_CSE_HoldingCurrentSelectedValue.get_current_noise_code();
                    } else {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Switches to the result panel and navigates the browser to general.http_start_location()
        /// with the fixed testing_master_aid value as a query argument. The document is cleared
        /// first, so the previous result is not shown while the page loads.
        /// </summary>
        private void ShowTestingResult() {
            this.IsDataVisible = false;
            string master_aid = "4";
            string url = general.http_start_location() + "?testing_master_aid=" + master_aid;
            if (general.IsNumeric(master_aid)) {
                this.webBrowserResult.DocumentText = "";
                this.webBrowserResult.Navigate(url);
            }
        }

        /// <summary>
        /// Checks the database rows for the current filter. Each row must have all three inputs
        /// blank or all three filled. For example, PD "80", QRSD "" and QT "400" gives localFlag
        /// false; QRSD is empty (true), true XOR false is true, and the check fails. IsNullOrEmpty
        /// treats a space as filled.
        /// </summary>
        private bool CheckInputDataComplete() {
            DataView inputDataView = DBfunc.db_getDV(GetTestingDataQueryFilter());
            string[] inputColumnNames = new string[] { "PD_ms_input", "QRSD_ms_input", "QT_ms_input" };

            for (int rowIdx = 0; rowIdx < inputDataView.Count; rowIdx++) {
                // must have a value for PD_ms_input, else every column for this o beat should be None or Empty Space
                bool localFlag = string.IsNullOrEmpty(DBfunc.DBNull_str(inputDataView[rowIdx][inputColumnNames[0]], ""));
                foreach (string colName in inputColumnNames) {
                    if (string.IsNullOrEmpty(DBfunc.DBNull_str(inputDataView[rowIdx][colName], "")) ^ localFlag) {
                        return false;
                    }
                }
            }
            return true;
        }
        private void onGetTestingResultClick(object sender, EventArgs e) {
        }
        /// <summary>
        /// Returns to the data grid; the browser keeps its loaded page.
        /// </summary>
        private void onCloseTestingResultClick(object sender, EventArgs e) {
            IsDataVisible = true;
        }
        /// <summary>
        /// The file name is "MivoZa", then the testing name with its mode suffix, then a 12-digit
        /// yyMMddHHmmss stamp. Exports made in different seconds therefore never share a name.
        /// </summary>
        private void onExportResultReportClick(object sender, EventArgs e) {
            // A cancelled dialog writes nothing. The body comes from
            // aid04_test_report.get_html_master_line_report, and the testing date is formatted
            // MM/dd/yyyy from the date picker.
            if (folderBrowserDialogExport.ShowDialog() == DialogResult.OK) {
                string theFilePath = folderBrowserDialogExport.SelectedPath;
                string theFileFullName = "MivoZa" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + System.DateTime.Now.ToString("yyMMddHHmmss");
                string testing_date = this.dateTimePicker1.Value.ToString("MM/dd/yyyy");
                StringBuilder stringBuilder = new StringBuilder();

                stringBuilder.Append(@"<html xmlns:v=""urn:schemas-microsoft-com:vml"" xmlns:o=""urn:schemas-microsoft-com:office:office"" xmlns:x=""urn:schemas-microsoft-com:office:word"" xmlns=""http://www.w3.org/TR/REC-html40"">");
                stringBuilder.Append("<head>\n");
                stringBuilder.Append("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\n");
                stringBuilder.Append("<title>" + "MivoZa Reports" + "</title>\n");
                stringBuilder.Append("<style type='text/css'>\n");
                stringBuilder.Append(HtmlCss.getCSS_forReport());
                stringBuilder.Append("</style>\n");
                stringBuilder.Append("</head>\n");
                stringBuilder.Append("<body>\n");
                stringBuilder.Append(aid04_test_report.get_html_master_line_report(true, testing_date));
                
                stringBuilder.Append("<br/><br/><br/>");
                stringBuilder.Append("</body></html>\n");

                // The HTML text is written to a file with an .rtf extension. The path is joined
                // with a backslash, and the file is created or overwritten.
                StreamWriter streamWriter = new StreamWriter(theFilePath + "\\" + theFileFullName + ".rtf");
                streamWriter.WriteLine(stringBuilder.ToString());
                streamWriter.Close();

                MessageBox.Show("Testing Result has been exported!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Forwards each cell edit to DataGridViewValueChanged listeners without saving anything.
        /// </summary>
        private void onDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (DataGridViewValueChanged != null) {
                DataGridViewValueChanged();
            }
        }

        /// <summary>
        /// timer1 was created inside components, so disposing components also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Its columns are bound by DataPropertyName to the aid04_test query columns, and only the
        /// three input columns are visible.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;

        /// <summary>
        /// Builds the controls and wires every event handler used above. It also starts timer1
        /// enabled at 2000 ms, leaves panelResult hidden and sets Digital and 50 Hz as the initial
        /// states, which InitDefaultNoise50_or_60 may then override.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ejet_uu_aid_04_ctrl));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PD_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QRSD_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record_line = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noise_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noise_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSE_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comb_CSE_code = new System.Windows.Forms.ComboBox();
            this.comb_noise_code = new System.Windows.Forms.ComboBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.comboRecordLine = new System.Windows.Forms.ComboBox();
            this.chk_Noise50 = new System.Windows.Forms.CheckBox();
            this.chk_Noise60 = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ejet_form_information1 = new ejet_form_information();
            this.panelResult = new System.Windows.Forms.Panel();
            this.webBrowserResult = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_close_testing_result = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btn_export_report = new System.Windows.Forms.Button();
            this.folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelDataBottom = new System.Windows.Forms.Panel();
            this.panelDataTop = new System.Windows.Forms.Panel();
            this.labelFilterMeasurement = new System.Windows.Forms.Label();
            this.labelFilterRecord = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelResult.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelDataBottom.SuspendLayout();
            this.panelDataTop.SuspendLayout();
            this.SuspendLayout();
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PD_ms_input,
            this.QRSD_ms_input,
            this.QT_ms_input,
            this.record_line,
            this.noise_code,
            this.noise_name,
            this.CSE_code,
            this.sequence,
            this.aid});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 320;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1097, 556);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellValueChanged);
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
            // QRSD_ms_input
            //
            this.QRSD_ms_input.DataPropertyName = "QRSD_ms_input";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.QRSD_ms_input.DefaultCellStyle = dataGridViewCellStyle3;
            this.QRSD_ms_input.HeaderText = "QRSD ms";
            this.QRSD_ms_input.MaxInputLength = 8;
            this.QRSD_ms_input.Name = "QRSD_ms_input";
            this.QRSD_ms_input.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QRSD_ms_input.Width = 80;
            //
            // QT_ms_input
            //
            this.QT_ms_input.DataPropertyName = "QT_ms_input";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.QT_ms_input.DefaultCellStyle = dataGridViewCellStyle4;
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
            // noise_code
            //
            this.noise_code.DataPropertyName = "noise_code";
            this.noise_code.HeaderText = "noise_code";
            this.noise_code.Name = "noise_code";
            this.noise_code.Visible = false;
            //
            // noise_name
            //
            this.noise_name.DataPropertyName = "noise_name";
            this.noise_name.HeaderText = "noise_name";
            this.noise_name.Name = "noise_name";
            this.noise_name.Visible = false;
            //
            // CSE_code
            //
            this.CSE_code.DataPropertyName = "CSE_code";
            this.CSE_code.HeaderText = "CSE_code";
            this.CSE_code.Name = "CSE_code";
            this.CSE_code.Visible = false;
            //
            // sequence
            //
            this.sequence.DataPropertyName = "sequence";
            this.sequence.HeaderText = "sequence";
            this.sequence.Name = "sequence";
            this.sequence.Visible = false;
            //
            // aid
            //
            this.aid.DataPropertyName = "aid";
            this.aid.HeaderText = "aid";
            this.aid.Name = "aid";
            this.aid.Visible = false;
            //
            // comb_CSE_code
            //
            this.comb_CSE_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_CSE_code.FormattingEnabled = true;
            this.comb_CSE_code.Location = new System.Drawing.Point(60, 3);
            this.comb_CSE_code.Name = "comb_CSE_code";
            this.comb_CSE_code.Size = new System.Drawing.Size(100, 22);
            this.comb_CSE_code.TabIndex = 5;
            this.comb_CSE_code.SelectedIndexChanged += new System.EventHandler(this.comb_CSE_code_SelectedIndexChanged);
            this.comb_CSE_code.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_CSE_code_MouseDown);
            //
            // comb_noise_code
            //
            this.comb_noise_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_noise_code.FormattingEnabled = true;
            this.comb_noise_code.Location = new System.Drawing.Point(249, 3);
            this.comb_noise_code.Name = "comb_noise_code";
            this.comb_noise_code.Size = new System.Drawing.Size(103, 22);
            this.comb_noise_code.TabIndex = 5;
            this.comb_noise_code.SelectedIndexChanged += new System.EventHandler(this.comb_noise_code_SelectedIndexChanged);
            this.comb_noise_code.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_noise_code_MouseDown);
            //
            // radioButton1
            //
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(357, 5);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(53, 18);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Digital";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButton1_MouseDown);
            //
            // radioButton2
            //
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(416, 5);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(59, 18);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.Text = "Analog";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButton2_MouseDown);
            //
            // comboRecordLine
            //
            this.comboRecordLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecordLine.FormattingEnabled = true;
            this.comboRecordLine.Location = new System.Drawing.Point(481, 3);
            this.comboRecordLine.Name = "comboRecordLine";
            this.comboRecordLine.Size = new System.Drawing.Size(111, 22);
            this.comboRecordLine.TabIndex = 8;
            this.comboRecordLine.Visible = false;
            this.comboRecordLine.SelectedIndexChanged += new System.EventHandler(this.comb_line_record_SelectedIndexChanged);
            this.comboRecordLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_line_record_MouseDown);
            //
            // chk_Noise50
            //
            this.chk_Noise50.AutoSize = true;
            this.chk_Noise50.Checked = true;
            this.chk_Noise50.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Noise50.Enabled = false;
            this.chk_Noise50.Location = new System.Drawing.Point(615, 3);
            this.chk_Noise50.Name = "chk_Noise50";
            this.chk_Noise50.Size = new System.Drawing.Size(135, 18);
            this.chk_Noise50.TabIndex = 15;
            this.chk_Noise50.Text = "50Hz noise 25uV peak";
            this.chk_Noise50.UseVisualStyleBackColor = true;
            this.chk_Noise50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chk_Noise50_MouseDown);
            //
            // chk_Noise60
            //
            this.chk_Noise60.AutoSize = true;
            this.chk_Noise60.Location = new System.Drawing.Point(615, 23);
            this.chk_Noise60.Name = "chk_Noise60";
            this.chk_Noise60.Size = new System.Drawing.Size(135, 18);
            this.chk_Noise60.TabIndex = 15;
            this.chk_Noise60.Text = "60Hz noise 25uV peak";
            this.chk_Noise60.UseVisualStyleBackColor = true;
            this.chk_Noise60.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chk_Noise60_MouseDown);
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // ejet_form_information1
            //
            this.ejet_form_information1.Location = new System.Drawing.Point(19, 7);
            this.ejet_form_information1.Name = "ejet_form_information1";
            this.ejet_form_information1.Size = new System.Drawing.Size(636, 22);
            this.ejet_form_information1.TabIndex = 16;
            //
            // panelResult
            //
            this.panelResult.BackColor = System.Drawing.Color.AliceBlue;
            this.panelResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelResult.Controls.Add(this.webBrowserResult);
            this.panelResult.Controls.Add(this.panel1);
            this.panelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResult.Location = new System.Drawing.Point(0, 0);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(1097, 630);
            this.panelResult.TabIndex = 18;
            this.panelResult.Visible = false;
            //
            // webBrowserResult
            //
            this.webBrowserResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserResult.Location = new System.Drawing.Point(0, 30);
            this.webBrowserResult.MinimumSize = new System.Drawing.Size(20, 23);
            this.webBrowserResult.Name = "webBrowserResult";
            this.webBrowserResult.Size = new System.Drawing.Size(1093, 596);
            this.webBrowserResult.TabIndex = 8;
            //
            // panel1
            //
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_close_testing_result);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.btn_export_report);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1093, 30);
            this.panel1.TabIndex = 12;
            //
            // btn_close_testing_result
            //
            this.btn_close_testing_result.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close_testing_result.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_close_testing_result.Image = ((System.Drawing.Image)(resources.GetObject("btn_close_testing_result.Image")));
            this.btn_close_testing_result.Location = new System.Drawing.Point(1063, 0);
            this.btn_close_testing_result.Name = "btn_close_testing_result";
            this.btn_close_testing_result.Size = new System.Drawing.Size(28, 28);
            this.btn_close_testing_result.TabIndex = 9;
            this.btn_close_testing_result.UseVisualStyleBackColor = true;
            this.btn_close_testing_result.Click += new System.EventHandler(this.onCloseTestingResultClick);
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
            // panelData
            //
            this.panelData.Controls.Add(this.dataGridView1);
            this.panelData.Controls.Add(this.panelDataBottom);
            this.panelData.Controls.Add(this.panelDataTop);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(1097, 630);
            this.panelData.TabIndex = 19;
            //
            // panelDataBottom
            //
            this.panelDataBottom.Controls.Add(this.ejet_form_information1);
            this.panelDataBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataBottom.Location = new System.Drawing.Point(0, 598);
            this.panelDataBottom.Name = "panelDataBottom";
            this.panelDataBottom.Size = new System.Drawing.Size(1097, 32);
            this.panelDataBottom.TabIndex = 19;
            //
            // panelDataTop
            //
            this.panelDataTop.Controls.Add(this.labelFilterMeasurement);
            this.panelDataTop.Controls.Add(this.labelFilterRecord);
            this.panelDataTop.Controls.Add(this.chk_Noise60);
            this.panelDataTop.Controls.Add(this.chk_Noise50);
            this.panelDataTop.Controls.Add(this.comboRecordLine);
            this.panelDataTop.Controls.Add(this.radioButton2);
            this.panelDataTop.Controls.Add(this.radioButton1);
            this.panelDataTop.Controls.Add(this.comb_noise_code);
            this.panelDataTop.Controls.Add(this.comb_CSE_code);
            this.panelDataTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDataTop.Location = new System.Drawing.Point(0, 0);
            this.panelDataTop.Name = "panelDataTop";
            this.panelDataTop.Size = new System.Drawing.Size(1097, 42);
            this.panelDataTop.TabIndex = 18;
            //
            // labelFilterMeasurement
            //
            this.labelFilterMeasurement.Location = new System.Drawing.Point(168, 3);
            this.labelFilterMeasurement.Name = "labelFilterMeasurement";
            this.labelFilterMeasurement.Size = new System.Drawing.Size(79, 22);
            this.labelFilterMeasurement.TabIndex = 58;
            this.labelFilterMeasurement.Text = "Measurement:";
            this.labelFilterMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // ejet_uu_aid_04_ctrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelResult);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Name = "ejet_uu_aid_04_ctrl";
            this.Size = new System.Drawing.Size(1097, 630);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelResult.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelDataBottom.ResumeLayout(false);
            this.panelDataTop.ResumeLayout(false);
            this.panelDataTop.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Each column's Name matches its database column. SaveGridViewData and onClear look up
        /// cells by these name strings, so renaming a column breaks both.
        /// </summary>
        private DataGridViewTextBoxColumn PD_ms_input;
        private DataGridViewTextBoxColumn QRSD_ms_input;
        private DataGridViewTextBoxColumn QT_ms_input;
        private DataGridViewTextBoxColumn record_line;
        private DataGridViewTextBoxColumn noise_code;
        private DataGridViewTextBoxColumn noise_name;
        private DataGridViewTextBoxColumn CSE_code;
        private DataGridViewTextBoxColumn sequence;
        private DataGridViewTextBoxColumn aid;
        private ComboBox comb_CSE_code;
        private ComboBox comb_noise_code;
        /// <summary>
        /// radioButton1 is the Digital mode button and radioButton2 is the Analog one, as their
        /// Text shows.
        /// </summary>
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private ComboBox comboRecordLine;
        /// <summary>
        /// chk_Noise50 checked hides noise code N2 and chk_Noise60 checked hides N1, consistently
        /// across the query, the combo and the stored flag.
        /// </summary>
        private CheckBox chk_Noise50;
        private CheckBox chk_Noise60;
        private Timer timer1;
    }
}
