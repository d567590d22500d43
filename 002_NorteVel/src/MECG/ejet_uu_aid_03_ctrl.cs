/*
 * Lets the user enter four millisecond intervals (PD, PRI, QRSD, QT) per record row stored in
 * aid03_test, with the combo box choosing which code's rows the grid shows. Loading binds a fresh
 * DataView to the grid, and both binding completion and the end of a cell edit recolour every
 * cell, optionally comparing numeric values against the aid03_test_standard row for the same code.
 * Grid edits are written back through SaveGridViewData before the filter changes, before the
 * warning toggle reloads, and before a comparison runs. onCompare runs three report steps from
 * aid03_test_report and then swaps to the result panel, where an embedded browser shows the report
 * page. The standard table is held in a static DataView shared by all instances, and a timer polls
 * a static reload flag held elsewhere.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Drawing;


using evteRio;


namespace MECG
{
    public partial class ejet_uu_aid_03_ctrl : UserControl, IPageControl
    {
        /// <summary>
        /// Invoked by the IsDataVisible setter each time the data and result panels swap; left null
        /// when nobody listens.
        /// </summary>
        public DataVisibleChangedHandler DataVisibleChanged { get; set; }


        /// <summary>
        /// Static counter that the constructor resets to 0 and increments only after the initial
        /// licence check. chk_warning_color_CheckedChanged uses it to tell the constructor's own
        /// Checked assignment (value 0) from a later user click, so the licence dialog is not shown
        /// during construction. Because it is static, creating another instance resets it for all
        /// of them.
        /// </summary>
        private static int initial_load_time = 0;

        /// <summary>
        /// Incremented once per cell painted pink during every recolour pass; the shown code only
        /// ever increases it.
        /// </summary>
        private static int abnormal_count;


        /// <summary>
        /// Static and reloaded by every constructor. check_if_value_normal overwrites its RowFilter
        /// on each call, so the filter left on it is whatever code was checked last.
        /// </summary>
        private static DataView standard_dv;
        /// <summary>
        /// Raised from onDataGridViewCellValueChanged for every grid cell value change.
        /// </summary>
        public event DataGridViewValueChangedHandler DataGridViewValueChanged;

        /// <summary>
        /// The order matters here: controls must exist before use, and standard_dv must be filled
        /// before InitWaveformRecordCombo, because loading the grid triggers DataBindingComplete,
        /// which may call check_if_value_normal.
        /// </summary>
        public ejet_uu_aid_03_ctrl()
        {
            initial_load_time = 0;
            InitializeComponent();
            string SQL = @"
        select *
        from aid03_test_standard

        ";
            standard_dv = DBfunc.db_getDV(SQL);
            InitWaveformRecordCombo();
            // Quiet check (no dialog). Setting Checked may fire CheckedChanged while
            // initial_load_time is still 0, which saves and reloads without prompting.
            chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
            initial_load_time++;

            if (Program.IsRunDemo)
            {
                // Disabling the UserControl also disables every child control, so the grid, combo
                // box and buttons cannot be used.
                this.Enabled = false; // 演示模式下相关读取信息，不允许操作
            }
        }


        /// <summary>
        /// One-off rewrite of every aid03_test row, ordered by aid. A three-character code gets
        /// "CSE" prefixed, so "A12" becomes "CSEA12". The third argument is the literal "0", and
        /// the last argument is the row's aid, whereas the other callers pass the null string
        /// there. A database error stops with a message.
        /// </summary>
        private void temp_update()
        {
            ArrayList sqlArray = new ArrayList();
            string SQL = @"select *
from aid03_test
order by aid ";
            DataView dv = DBfunc.db_getDV(SQL);
            for (int i = 0; i < dv.Count; i++)
            {
                string x1 = general.eJetMicro_SystemVariable_null_string();
                string x2 = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                if (x2.Length == 3)
                {
                    x2 = "CSE" + x2;
                }
                string x3 = "0";
                string x4 = general.eJetMicro_SystemVariable_null_string();
                string x5 = general.eJetMicro_SystemVariable_null_string();
                string x6 = general.eJetMicro_SystemVariable_null_string();
                string x7 = general.eJetMicro_SystemVariable_null_string();
                string x8 = DBfunc.DBNull_str(dv[i]["aid"], "");
                string sql = db_aid03_test.update(x1, x2, x3, x4, x5, x6, x7, x8);
                sqlArray.Add(sql);
            }
            // All updates are sent as one batch; DB_doCommandS returns an empty string on success,
            // otherwise the error text.
            string[] inst = (string[])sqlArray.ToArray(typeof(string));
            string error = DBfunc.DB_doCommandS(inst);
            if (error != "")
            {
                MessageBox.Show("db create error=7539904:" + error);
                return;
            }
            MessageBox.Show("one time update done!");
        }


        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            RunDataBindingCompleteEvent();
        }

        /// <summary>
        /// Recolours the grid and sets the row headers. It re-runs the same test_search query the
        /// grid was bound with and relies on row i of that result lining up with grid row i, which
        /// holds only while both use the same filter and ordering.
        /// </summary>
        private void RunDataBindingCompleteEvent()
        {
            string CSE_code = ("");
            if (comb_CSE_code.SelectedValue != null)
            {
                CSE_code = comb_CSE_code.SelectedValue.ToString();
            }

            string Sql = db_aid03_test.test_search(CSE_code);
            DataView dv = DBfunc.db_getDV(Sql);

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string incomplete_data = "";
                // A row whose code is "A1" gets the header " [A1] "; incomplete_data is always
                // empty, so nothing else is added.
                string x1 = " [" + DBfunc.DBNull_str(dv[i]["CSE_code"], "") + "] ";
                string aa = x1 + incomplete_data;
                dataGridView1.Rows[i].HeaderCell.Value = aa;
            }

            //計算欄位
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Every column is visited, including the hidden ones. Hidden numeric columns get
                // GhostWhite but never pink, because only j + 1 in 1..4 is checked against a
                // standard.
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    // Cell colour rules: blank becomes LightBlue, non-blank non-numeric becomes
                    // Yellow, and numeric becomes GhostWhite unless the standard check below turns
                    // it pink.
                    if (!general.IsNumeric(dataGridView1.Rows[i].Cells[j].Value.ToString()))
                    {
                        if (dataGridView1.Rows[i].Cells[j].Value.ToString().Trim() == "")
                        {
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.LightBlue;
                        }
                        else
                        {
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.Yellow;
                        }
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.GhostWhite;
                        string cse_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                        // The grid column order is PD, PRI, QRSD, QT, record_line, CSE_code, aid,
                        // sequence, so j + 1 gives 1..8. Only 1..4 pass the range check below:
                        // PD is type 1 and QT is type 4. Reordering the columns in the designer
                        // shifts which standard each cell is compared against.
                        int ms_type_no = ( // fill 1,2,3,4 second
                                             (j + 1));
                        Decimal in_value = System.Convert.ToDecimal(dataGridView1.Rows[i].Cells[j].Value.ToString());
                        // Pink needs the warning box to be ticked. check_if_value_normal also
                        // returns false when there is no standard row, or more than one, for the
                        // code, so such rows turn pink for every numeric input.
                        if (chk_warning_color.Checked && ms_type_no <= 4 && ms_type_no >= 1 && !check_if_value_normal(cse_code, ms_type_no, in_value))
                        {
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.Pink;
                            abnormal_count++;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Reloads the grid with the new filter. The MouseDown handler has already saved the edits
        /// made under the previous filter before the list opened.
        /// </summary>
        private void comb_CSE_code_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }
        private void comb_CSE_code_MouseDown(object sender, MouseEventArgs e)
        {
            // Saves silently when the list is opened, so pending edits are stored before the
            // selection can change.
            SaveGridViewData(false);
        }


        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveGridViewData(true);
        }

        /// <summary>
        /// Rebuilds aid03_test_result_master_line from scratch: the delete is the first statement
        /// of the same batch, followed by four inserts per standard row. Sequence numbers run
        /// across all rows, so with 3 standard rows there are 12 lines, and the second row's PD
        /// line gets sequence 5.
        /// </summary>
        private void btn_insert_aid03_test_result_master_line_Click(object sender, EventArgs e)
        {
            string SQL = @"
 select *
from aid03_test_standard
order by sequence";
            DataView dv = DBfunc.db_getDV(SQL);
            ArrayList sqlArray = new ArrayList();
            string del = @"
 delete from aid03_test_result_master_line ";
            sqlArray.Add(del);
            int sequenceCount = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                for (int j = 0; j < 4; j++) //1,2,3,4
                {
                    sequenceCount++;
                    string sequence = sequenceCount.ToString();
                    string CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                    string Pms_code = ""; //PD->0,PRI->1,QRSD->2,QT->3
                    switch (j)
                    {
                        case 0:
                            Pms_code = "PD_ms";
                            break;
                        case 1:
                            Pms_code = "PRI_ms";
                            break;
                        case 2:
                            Pms_code = "QRSD_ms";
                            break;
                        case 3:
                            Pms_code = "QT_ms";
                            break;
                    }

                    // Every counter and the standard/testing values start at "0"; the report steps
                    // run later fill them in.
                    string standard = "0";
                    string testing_1 = "0";
                    string master_line_sequence = sequenceCount.ToString();
                    string master_line_pass = "0";
                    string master_line_fail = "0";
                    string gt_standard_count = "0";
                    string lt_standard_count = "0";
                    string SQL2 = db_aid03_test_result_master_line.add(sequence, CSE_code, Pms_code, standard, testing_1, master_line_sequence, master_line_pass, master_line_fail, gt_standard_count, lt_standard_count);
                    sqlArray.Add(SQL2);
                }
            }
            string[] inst = (string[])sqlArray.ToArray(typeof(string));
            string error = DBfunc.DB_doCommandS(inst);
            // Only success is reported; when the batch returns an error, no message is shown.
            if (error == "")
            {
                MessageBox.Show("ok!");
            }
        }

        /// <summary>
        /// Returns true only when a row with check_name 'CSE' exists and its first row's
        /// verify_time is non-empty. With if_show_form set and no verify_time, it opens the licence
        /// form modally at (100,100), but still returns false afterwards. Callers that want the
        /// result after the dialog must call again.
        /// </summary>
        private bool if_verify_this_ThirdParty_license(bool if_show_form)
        {
            string SQL = @"
 select *
 from verify_if_third_party_licensed
 where check_name='CSE' ";
            DataView dv = DBfunc.db_getDV(SQL);
            if (dv.Count <= 0)
            {
                return false;
            }
            string verify_time = DBfunc.DBNull_str(dv[0]["verify_time"], "");
            if (verify_time == "")
            {
                if (if_show_form)
                {
                    ejet_form_CheckCSE_License login_form = new ejet_form_CheckCSE_License();
                    login_form.StartPosition = FormStartPosition.Manual;
                    login_form.Location = new System.Drawing.Point(100, 100);
                    login_form.ShowDialog();
                    login_form.Close();
                }
                return false;
            }

            return true;

        }



        /// <summary>
        /// Fills the four intervals of every aid03_test row with random whole numbers after a
        /// Yes/No confirmation. The row's code and record_line are kept so each update targets the
        /// same row.
        /// </summary>
        private void btn_build_testing_data_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No)
            {
                return;
            }
            ArrayList sqlArray = new ArrayList();
            string SQL = @"
 select *
 from aid03_test";
            DataView dv = DBfunc.db_getDV(SQL);
            Random rnd = new Random();
            for (int i = 0; i < dv.Count; i++)
            {
                string x1 = general.eJetMicro_SystemVariable_null_string();
                string x2 = general.eJetMicro_SystemVariable_null_string();
                string record_line = DBfunc.DBNull_str(dv[i]["record_line"], "");
                // Random.Next excludes its upper bound, so each value lies in 0..149.
                string x4 = get_random(rnd, 0, 150).ToString();
                string x5 = get_random(rnd, 0, 150).ToString();
                string x6 = get_random(rnd, 0, 150).ToString();
                string x7 = get_random(rnd, 0, 150).ToString();
                string CSE_code = DBfunc.DBNull_str(dv[i]["CSE_code"], "");
                string sql = db_aid03_test.update(x1, CSE_code, record_line, x4, x5, x6, x7, x2);
                sqlArray.Add(sql);
            }
            string[] inst = (string[])sqlArray.ToArray(typeof(string));
            string error = DBfunc.DB_doCommandS(inst);
            if (error == "")
            {
                MessageBox.Show("Data created!");
            }
            else
            {
                MessageBox.Show("update fail=" + error);
            }
        }
        private int get_random(Random rnd, int min, int max)
        {
            return (rnd.Next(min, max));
        }



        private void btn_clear_data_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Runs every 1500 ms (set in the designer). The shared reload flag is cleared only when
        /// the reload returned at least one row, so an empty result is retried on each tick.
        /// get_if_auto_tracking is called on every tick regardless of the flag.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_03_ctrl_Reload_Flag == "1")
            {
                int data_count = LoadGridViewData();
                if (data_count > 0)
                {
                    CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_03_ctrl_Reload_Flag = "";
                }
            }

            CTS_CSE_HoldingCurrentSelectedValue.get_if_auto_tracking();
        }


        /// <summary>
        /// Judges a value normal when its absolute difference from the code's standard is within
        /// the tolerance: 10 for PD, PRI and QRSD, and 25 for QT. For example, with a QT standard
        /// of 400, an input of 420 differs by 20 (normal), while 430 differs by 30 (abnormal).
        /// Exactly one standard row must match the code; otherwise the result is false. A missing
        /// standard column value counts as 0.
        /// </summary>
        private bool check_if_value_normal(string CSE_code, int pass_ms_type, Decimal pass_value)
        {//pass_ms_type = second

            // This changes the shared static view's filter, which stays in place after the call
            // returns.
            standard_dv.RowFilter = @" CSE_code='" + CSE_code + "' ";
            Decimal if_abnormal = 0;
            Decimal standard_value = 0;
            if (standard_dv.Count == 1)
            {
                switch (pass_ms_type) //ms type=second
                {
                    case 1://PD_ms                        
                        if_abnormal = 10;
                        standard_value = System.Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["PD_ms_standard"], "0"));
                        break;
                    case 2://PRI_ms
                        if_abnormal = 10;
                        standard_value = System.Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["PRI_ms_standard"], "0"));
                        break;
                    case 3://QRSD_ms
                        if_abnormal = 10;
                        standard_value = System.Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["QRSD_ms_standard"], "0"));
                        break;
                    case 4://QT_ms
                        if_abnormal = 25;
                        standard_value = System.Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["QT_ms_standard"], "0"));
                        break;
                }

                Decimal n1 = ((pass_value) - standard_value); // calculate the variant
                if (n1 < 0) { n1 = n1 * (-1); }
                if (n1 > if_abnormal)
                {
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



        private void chk_warning_color_CheckedChanged(object sender, EventArgs e)
        {
            // Saves before anything else, so the reload at the end recolours from stored data
            // without losing unsaved edits.
            SaveGridViewData(false);
            if (chk_warning_color.Checked == true)
            {
                if (initial_load_time > 0)
                {
                    // Only a user click (initial_load_time > 0) that turns the box on prompts for
                    // the licence. If the quiet re-check is still false, assigning false re-enters
                    // this handler, which saves and reloads, and this call then returns.
                    if (if_verify_this_ThirdParty_license(true) == false)
                    {
                        chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
                        if (chk_warning_color.Checked == false)
                        {
                            return;
                        }
                    }
                }
            }
            LoadGridViewData();
        }


        //public
        public bool IsDigitalSelected
        {
            // Always false for this control.
            get { return false; }
        }

        /// <summary>
        /// The data and result panels are kept mutually exclusive: setting this shows one, hides
        /// the other, and notifies DataVisibleChanged. Only this class can set it.
        /// </summary>
        public bool IsDataVisible
        {
            get { return panelData.Visible; }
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
        /// A cell counts as empty when it is null or holds only whitespace; any filled input cell
        /// makes the grid non-empty.
        /// </summary>
        public bool IsDataEmpty
        {
            get
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Columns 0..3 are the four interval inputs.
                    for (int j = 0; j < 4; j++)
                    {
                        if (dataGridView1.Rows[i].Cells[j].Value != null && !String.IsNullOrEmpty(dataGridView1.Rows[i].Cells[j].Value.ToString().Trim()))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// The steps run in order: save silently, check completeness, check the licence (showing
        /// the dialog if needed), then run the three report steps. The first non-empty error string
        /// stops the chain with a message, and only full success shows the result page.
        /// </summary>
        public void onCompare()
        {
            SaveGridViewData(false);

            if (!CheckInputDataComplete())
            {
                System.Windows.Forms.MessageBox.Show("Error: the testing data is not complete", general.ToolName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (if_verify_this_ThirdParty_license(true) == false)
            {
                return;
            }

            string er1 = aid03_test_report.master_line_process_step01();
            if (er1 != "")
            {
                MessageBox.Show("step1 error=5863484" + er1);
                return;
            }

            string er2 = aid03_test_report.master_line_process_step02();
            if (er2 != "")
            {
                MessageBox.Show("step2  error:" + er2);
                return;
            }

            string er4 = aid03_test_report.master_line_process_step03();
            if (er4 != "")
            {
                MessageBox.Show("step3 part two error:" + er4);
                return;
            }
            ShowTestingResult();
        }

        public void onClear()
        {
            // After confirmation, each currently shown row keeps its code and record_line but has
            // all four intervals written as empty strings. The grid reloads only if the batch
            // succeeds.
            DialogResult dr = MessageBox.Show("Confirm To Clear Current Displaying Data?", general.ToolName, MessageBoxButtons.YesNo);
            if (dr == DialogResult.No) { return; }
            ArrayList inst = new ArrayList();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string CSE_code = (dataGridView1["CSE_code", i].Value.ToString());
                string record_line = dataGridView1["record_line", i].Value.ToString();
                string PD_ms_input = "";
                string PRI_ms_input = "";
                string QRSD_ms_input = "";
                string QT_ms_input = "";
                string modify_user = general.eJetMicro_SystemVariable_null_string();
                string x2 = general.eJetMicro_SystemVariable_null_string();
                string Sql = db_aid03_test.update(modify_user, CSE_code, record_line, PD_ms_input, PRI_ms_input, QRSD_ms_input, QT_ms_input, x2);
                inst.Add(Sql);
            }

            string[] inst3 = (string[])inst.ToArray(typeof(string));
            string error = DBfunc.DB_doCommandS(inst3);
            if (error == "")
            {
                LoadGridViewData();
                MessageBox.Show("Data Clear!", general.ToolName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("update fail=" + error);
            }
        }

        public void onSave()
        {
            SaveGridViewData(true);
        }






        /// <summary>
        /// Builds the filter list: row 0 is "All" with the empty string as its value, followed by
        /// one row per CSE_code, ordered by sequence, where display text and value are the same
        /// code. The table is bound before the rows are added, so the list updates as they arrive.
        /// </summary>
        private void InitWaveformRecordCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Display", typeof(System.String)));
            dt.Columns.Add(new DataColumn("Id", typeof(System.String)));


            comb_CSE_code.DataSource = dt;
            comb_CSE_code.DisplayMember = "Display";
            comb_CSE_code.ValueMember = "Id";

            string Sql = @" select * 
 from CSE_code 
 order by sequence ";
            DataView dv = DBfunc.db_getDV(Sql);


            dt.Rows.Add(dt.NewRow()); dt.Rows[0][0] = "All";
            dt.Rows[0][1] = "";

            for (int i = 0; i < dv.Count; i++)
            {
                dt.Rows.Add(dt.NewRow());
                // The offset of 1 is there because row 0 is already taken by "All".
                dt.Rows[i + 1][0] = (DBfunc.DBNull_str(dv[i]["CSE_code"], ""));
                dt.Rows[i + 1][1] = (DBfunc.DBNull_str(dv[i]["CSE_code"], ""));
            }


            // The initial selection and grid load happen only when at least one code exists;
            // otherwise the grid stays unbound.
            if (dv.Count > 0)
            {
                comb_CSE_code.SelectedIndex = 0;
                LoadGridViewData();
            }

        }


        /// <summary>
        /// A null SelectedValue and the "All" entry both give test_search an empty filter string.
        /// </summary>
        private string GetTestingDataQueryFilter()
        {
            string record_filter = ("");
            if (comb_CSE_code.SelectedValue != null)
            {
                record_filter = comb_CSE_code.SelectedValue.ToString();
            }

            return db_aid03_test.test_search(record_filter);
        }

        private int LoadGridViewData()
        {
            DataView dv = DBfunc.db_getDV(GetTestingDataQueryFilter());
            dataGridView1.DataSource = dv;
            // The returned row count is what timer1_Tick uses to decide whether to clear the
            // reload flag.
            return dv.Count;
        }

        /// <summary>
        /// Writes every grid row back as one batch. Each of the four values goes through
        /// error_message.ui_saved_message; a non-empty message means that value is saved as an
        /// empty string instead. The messages are collected for display when if_show_message is
        /// set, while a database error is always shown.
        /// </summary>
        private void SaveGridViewData(bool if_show_message)
        {
            ArrayList inst = new ArrayList();
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            string message2 = "";


            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string CSE_code = (dataGridView1["CSE_code", i].Value.ToString());
                string record_line = dataGridView1["record_line", i].Value.ToString();
                string PD_ms_input = dataGridView1["PD_ms_input", i].Value.ToString();

                message2 = error_message.ui_saved_message(PD_ms_input);
                if (message2 != "")
                {
                    PD_ms_input = "";
                    // Duplicate texts are skipped by substring search, so ten rows that fail the
                    // same way produce one message.
                    if ((message.ToString().IndexOf(message2)) == -1)
                    {
                        message = message.Append(message2);
                    }
                }

                string PRI_ms_input = dataGridView1["PRI_ms_input", i].Value.ToString();
                message2 = error_message.ui_saved_message(PRI_ms_input);
                if (message2 != "")
                {
                    PRI_ms_input = "";
                    if ((message.ToString().IndexOf(message2)) == -1)
                    {
                        message = message.Append(message2);
                    }
                }

                string QRSD_ms_input = dataGridView1["QRSD_ms_input", i].Value.ToString();
                message2 = error_message.ui_saved_message(QRSD_ms_input);
                if (message2 != "")
                {
                    QRSD_ms_input = "";
                    if ((message.ToString().IndexOf(message2)) == -1)
                    {
                        message = message.Append(message2);
                    }
                }

                string QT_ms_input = dataGridView1["QT_ms_input", i].Value.ToString();
                message2 = error_message.ui_saved_message(QT_ms_input);
                if (message2 != "")
                {
                    QT_ms_input = "";
                    if ((message.ToString().IndexOf(message2)) == -1)
                    {
                        message = message.Append(message2);
                    }
                }

                string modify_user = general.eJetMicro_SystemVariable_null_string();
                string x2 = general.eJetMicro_SystemVariable_null_string();
                string Sql = db_aid03_test.update(modify_user, CSE_code, record_line, PD_ms_input, PRI_ms_input, QRSD_ms_input, QT_ms_input, x2);
                inst.Add(Sql);
            }

            string[] inst3 = (string[])inst.ToArray(typeof(string));
            string error = DBfunc.DB_doCommandS(inst3);
            if (error == "")
            {
                if (if_show_message)
                {
                    if (message.ToString() == "")
                    {
                        MessageBox.Show("Data Saved!", general.ToolName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(message.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("update fail=" + error);
            }

        }



        /// <summary>
        /// Switches to the result panel and loads the page at general.http_start_location() with
        /// testing_master_aid fixed at 3. DocumentText is cleared first so the previous report is
        /// not left showing while the page loads.
        /// </summary>
        private void ShowTestingResult()
        {
            IsDataVisible = false;
            string testing_master_id = "3";
            string url = general.http_start_location() + "?testing_master_aid=" + testing_master_id;
            if (general.IsNumeric(testing_master_id))
            {
                webBrowserResult.DocumentText = "";
                webBrowserResult.Navigate(url);
            }
        }


        private bool CheckInputDataComplete()
        {
            // Reads the database rather than the grid, so it sees only saved values; onCompare
            // saves first for this reason.
            DataView dv = DBfunc.db_getDV(GetTestingDataQueryFilter());

            //是否全空or全有值
            String[] inpout_array = { "PD_ms_input", "PRI_ms_input", "QRSD_ms_input", "QT_ms_input" };
            foreach (String i in inpout_array)
            {
                // All four interval columns must each be either empty in every row or filled in
                // every row; row 0 sets the expectation and any row that differs fails. A DBNull
                // value counts as empty.
                bool have_null = dv.Count == 0 || String.IsNullOrEmpty(DBfunc.DBNull_str(dv[0][i], ""));
                for (int j = 0; j < dv.Count; j++)
                {
                    if ((String.IsNullOrEmpty(DBfunc.DBNull_str(dv[j][i], ""))) ^ have_null) //XOR
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #region Event Handler

        private void onGetTestingResultClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns to the data entry panel.
        /// </summary>
        private void onCloseTestingResultClick(object sender, EventArgs e)
        {
            IsDataVisible = true;
        }

        /// <summary>
        /// Builds an HTML document: a summary, a transformation section and one master-line section
        /// per Pms_code row, all dated with the picker value formatted MM/dd/yyyy. It writes the
        /// document into the chosen folder under a timestamped name with an .rtf extension; a
        /// cancelled folder dialog does nothing.
        /// </summary>
        private void onExportResultReportClick(object sender, EventArgs e)
        {
            DialogResult dr = this.folderBrowserDialogExport.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string m_SeletedPath = this.folderBrowserDialogExport.SelectedPath;
                string myFileName = "MivoZa" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + DateTime.Now.ToString("yyMMddHHmmss");
                string report_date = this.dateTimePicker1.Value.ToString("MM/dd/yyyy");
                StringBuilder str_html = new StringBuilder();
                str_html.Append(@"<html xmlns:v=""urn:schemas-microsoft-com:vml"" xmlns:o=""urn:schemas-microsoft-com:office:office"" xmlns:x=""urn:schemas-microsoft-com:office:word"" xmlns=""http://www.w3.org/TR/REC-html40"">");

                str_html.Append("<head>\n");
                str_html.Append("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\n");
                str_html.Append("<title>MivoZa Reports</title>\n");
                str_html.Append("<style type='text/css'>\n");
                str_html.Append(HtmlCss.getCSS_forReport());
                str_html.Append("</style>\n");
                str_html.Append("</head>\n");
                str_html.Append("<body>\n");

                str_html.Append(aid03_test_report.getHtmlSummary(true, report_date));
                str_html.Append("<br/><br/><br/>");
                str_html.Append(aid03_test_report.get_html_line_report_transformation(report_date));
                str_html.Append("<br/><br/><br/>");

                string master_line_SQL = @" select * from Pms_code order by sequence ";
                DataView master_line_dv = DBfunc.db_getDV(master_line_SQL);
                for (int i = 0; i < master_line_dv.Count; i++)
                {
                    // Each Pms_code row's duration_code selects which master-line section is
                    // appended.
                    string cse_sequence = DBfunc.DBNull_str(master_line_dv[i]["duration_code"], "");
                    str_html.Append(aid03_test_report.get_html_master_line_report(cse_sequence, true, report_date));
                    str_html.Append("<br/><br/><br/>");
                }

                str_html.Append("</body></html>\n");

                string exportFileName = m_SeletedPath + @"\" + myFileName + ".rtf";
                //Write the stringbuilder to create the file.
                StreamWriter w = new StreamWriter(exportFileName);
                // StreamWriter with only a path writes UTF-8, which matches the charset declared
                // in the head.
                w.WriteLine(str_html.ToString());
                w.Close();
                MessageBox.Show("Testing Result has been exported!", "Export", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void onReportHelpClick(object sender, EventArgs e)
        {
            eJet_form_helpbrowser.Show("Report_Help");
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recolours the whole grid after any single cell edit, so its warning colour reflects
            // the new value.
            RunDataBindingCompleteEvent();
        }

        private void onDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards every cell change to subscribers, if any are attached.
            if (DataGridViewValueChanged != null)
            {
                DataGridViewValueChanged();
            }
        }

        #endregion



    }
}
