/*
 * Provides a page where PD, QRSD and QT millisecond values are typed into rows of the aid04_test
 * table and then compared. The CSE code, noise code, Digital/Analog and record line controls feed
 * GetTestingDataQueryFilter, whose SQL LoadGridViewData binds to the grid. DataBindingComplete
 * then re-runs that same query to label the row headers and colour the cells. Each filter
 * control's MouseDown handler saves the grid before its change event reloads it, so edits are
 * written to the database and not dropped with the old binding. A timer keeps the selection in
 * step with the values shared through CTS_CSE_HoldingCurrentSelectedValue. onCompare saves,
 * validates and runs the report steps, then swaps the data panel for the web result panel, from
 * which the report can be exported.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using evteRio;
using System.Collections;
using System.IO;
using System.Drawing.Printing;

using System.Management;
using System.ServiceModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace MECG
{
    public partial class ejet_uu_aid_04_ctrl : UserControl, IPageControl
    {
        /// <summary>
        /// Raised with no arguments whenever a grid cell value changes;
        /// onDataGridViewCellValueChanged relays it.
        /// </summary>
        public event DataGridViewValueChangedHandler DataGridViewValueChanged;
        
        public ejet_uu_aid_04_ctrl()
        {
            InitializeComponent();

            // Order matters here: the noise check boxes must be set first, because InitNoiseCombo
            // reads them to decide which noise code to leave out. Each of the three combo
            // initialisers calls LoadGridViewData, so the grid is loaded several times during
            // construction.
            InitDefaultNoise50_or_60();
            InitWaveformRecordCombo();
            InitNoiseCombo();
            InitRecordLineCombo();

            if (Program.IsRunDemo) this.Enabled = false;

        }

        /// <summary>
        /// Returns the noise_code of the first noise_code row flagged if_current_not_selected=1, or
        /// "N2" when no row is flagged. A flagged row holding DBNull yields "".
        /// </summary>
        private string get_default_not_select_noise()
        {
            string foo = "N2";
            string sql = " select * from noise_code where if_current_not_selected=1 ";
            DataView DV1 = DBfunc.db_getDV(sql);
            if (DV1.Count > 0)
            {
                foo = DBfunc.DBNull_str(DV1[0]["noise_code"], "");
            }
            return foo;
        }

        private void check_if_insert_aid04_test_temp()
        {
            ArrayList AL1 = new ArrayList(); 
            string sql01 = " select * from CSE_code where if_nosise=1 order by sequence ";
            DataView DV1 = DBfunc.db_getDV(sql01);
            string sql02 = " select * from noise_code where if_nosise=1 order by sequence ";
            DataView DV2 = DBfunc.db_getDV(sql02);
            int i01 = 0;
            string sql = " delete from aid04_test ";
            AL1.Add(sql);
            for (int i = 0; i < DV1.Count; i++)
            {
                for (int j = 0; j < DV2.Count; j++)
                {
                    for (int k = 0; k <= 5; k++)
                    {
                        i01++;
                        string sequence = i01.ToString();
                        string CSE_code = DBfunc.DBNull_str(DV1[i]["CSE_code"], "");
                        string noise_code = DBfunc.DBNull_str(DV2[j]["noise_code"], "");

                        string record_line = k.ToString() ;
                        string noise_name = DBfunc.DBNull_str(DV2[j]["noise_name"], "");
                        string PD_ms_input = "";
                        string QRSD_ms_input = "";
                        string QT_ms_input = "";
                        string aid = i01.ToString();

                        string sql2 = db_aid04_test.add(
                            sequence,
                            CSE_code,
                            noise_code,
                            record_line,
                            noise_name,
                            PD_ms_input,
                            QRSD_ms_input,
                            QT_ms_input,
                            aid
                            );
                        AL1.Add(sql2);
                    }
                }
            }
            string[] sqlAll = (string[])AL1.ToArray(typeof(string));
            string bar = DBfunc.DB_doCommandS(sqlAll);
            // DB_doCommandS returns "" on success. On any other result no message is shown.
            if (bar == "")
            {
                MessageBox.Show("Data created!");
            }
        }
     
        /// <summary>
        /// Runs after each rebind. It re-executes the filter query and pairs grid row i with result
        /// row i, so the fresh query must return the same rows in the same order as the bound one.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //----All用法
            string CSE_Selected = "";
            if (comb_CSE_code.SelectedValue != null)
            {
                CSE_Selected = comb_CSE_code.SelectedValue.ToString();
            }
            string noise_code_Selected = "";
            if (comb_noise_code.SelectedValue != null)
            {
                noise_code_Selected = comb_noise_code.SelectedValue.ToString();
            }
            string Display_type_Selected = "";
            if (radioButton1.Checked) { Display_type_Selected = "Digital"; }
            if (radioButton2.Checked) { Display_type_Selected = "Analog"; }
            string Record_Line_Selected = "";
            if (comboRecordLine.SelectedValue != null)
            {
                Record_Line_Selected = comboRecordLine.SelectedValue.ToString();
            }
            // The 60 Hz box wins if both are somehow checked. With neither checked the code stays
            // "N2".
            string chk_value = "N2";
            if ( chk_Noise50.Checked) {  chk_value = "N2"; }
            if (chk_Noise60.Checked) { chk_value = "N1"; }
            string sql = db_aid04_test.test_search(
                CSE_Selected,
                noise_code_Selected,
                Display_type_Selected,
                Record_Line_Selected,
                chk_value
                );
            DataView DV1 = DBfunc.db_getDV(sql);

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Analog headers include the record line, for example " [A]   [Record 2]   "
                // followed by the noise name. The Digital branch below clears that part, leaving
                // only the CSE code and the noise name.
                string xx = "  [Record " + DBfunc.DBNull_str(DV1[i]["record_line"], "") + "]   ";
                string xx2 = " [" + DBfunc.DBNull_str(DV1[i]["CSE_code"], "") + "] ";
                if (radioButton1.Checked)
                {
                    xx = "";
                }
                string rowheader = xx2 + xx + DBfunc.DBNull_str(DV1[i]["noise_name"], "");
                dataGridView1.Rows[i].HeaderCell.Value = rowheader;
            }

            //---填充表格颜色
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    // Every column is coloured, hidden ones included. Numeric text is GhostWhite,
                    // blank or whitespace is LightBlue, and any other text is Yellow, which marks
                    // entries that will fail validation.
                    if (!general.IsNumeric(DBfunc.DBNull_str(dataGridView1.Rows[i].Cells[j].Value, "")))
                    {
                        if (DBfunc.DBNull_str(dataGridView1.Rows[i].Cells[j].Value, "").Trim() == "")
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
                    }
                }
            }
            //---填充表格颜色
        }

        private void comb_line_record_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        private void comb_CSE_code_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveGridViewData(true);
        }

        private void comb_CSE_code_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        /// <summary>
        /// MouseDown fires before the click changes the radio state, so the grid is saved while it
        /// still shows the old filter. Resetting the record line to "All" and hiding it in Digital
        /// mode means no hidden record-line filter stays in effect.
        /// </summary>
        private void radioButton1_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
            
            radioButton1.Checked = true;
            radioButton2.Checked = false;
            comboRecordLine.SelectedIndex = 0;
            comboRecordLine.Visible = false;
        }

        /// <summary>
        /// Same save-then-switch order as the Digital handler, but the record line combo is shown
        /// so an Analog view can be narrowed to one line.
        /// </summary>
        private void radioButton2_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
            
            radioButton2.Checked = true;
            radioButton1.Checked = false;
            comboRecordLine.SelectedIndex = 0;
            comboRecordLine.Visible = true;
        }

        private void comb_noise_code_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridViewData();
        }

        private void comb_noise_code_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
        }

        private void comb_line_record_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
        }

        /// <summary>
        /// Keeps the two noise boxes mutually exclusive: the checked box is disabled so it cannot
        /// be unchecked directly. The noise list is rebuilt to leave out the code for the new
        /// state, and that state is persisted so the next construction restores it.
        /// </summary>
        private void chk_Noise50_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
            chk_Noise50.Checked = true;
            chk_Noise50.Enabled = false;
            chk_Noise60.Checked = false;
            chk_Noise60.Enabled = true;
            InitNoiseCombo();
            update_noise_code_NotSelectedStatus();
        }

        private void chk_Noise60_MouseDown(object sender, MouseEventArgs e)
        {
            SaveGridViewData(false);
            chk_Noise50.Checked = false;
            chk_Noise50.Enabled = true;
            chk_Noise60.Checked = true;
            chk_Noise60.Enabled = false;
            InitNoiseCombo();
            update_noise_code_NotSelectedStatus();
        }

        /// <summary>
        /// Stores the check box state in noise_code.if_current_not_selected. With 50 Hz checked, N2
        /// is flagged and N1 cleared; with 60 Hz checked, the reverse. get_default_not_select_noise
        /// reads the flag back.
        /// </summary>
        private void update_noise_code_NotSelectedStatus()
        {
            ArrayList AL1 = new ArrayList(); 
            if (chk_Noise50.Checked) {
                string sql04 = "update noise_code set  if_current_not_selected=0 where noise_code='N1' ";
                AL1.Add(sql04);

                string sql05 = "update noise_code set  if_current_not_selected=1 where noise_code='N2' ";
                AL1.Add(sql05);
            }
            if (chk_Noise60.Checked)
            {
                string sql04 = "update noise_code set  if_current_not_selected=1 where noise_code='N1' ";
                AL1.Add(sql04);

                string sql05 = "update noise_code set  if_current_not_selected=0 where noise_code='N2' ";
                AL1.Add(sql05);
            }
            string[] sqlAll = (string[])AL1.ToArray(typeof(string));
            string bar = DBfunc.DB_doCommandS(sqlAll);
            if (bar != "")
            {
                MessageBox.Show(bar);
            }
        }

        private void btn_clear_data_Click(object sender, EventArgs e)
        {
             

        }
        /// <summary>
        /// Required by IPageControl.
        /// </summary>
        public bool IsDigitalSelected
        {
            get { return false; }
        }

        

        public DataVisibleChangedHandler DataVisibleChanged { get; set; }

        /// <summary>
        /// Setting it shows exactly one of the data panel and the result panel and then notifies
        /// DataVisibleChanged. Reading it reports the data panel's visibility.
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
        /// Scans the grid cells at column positions 5 to 7 and returns false as soon as one holds
        /// non-blank text after trimming. A grid with no rows reports true.
        /// </summary>
        public bool IsDataEmpty
        {
            get
            {
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    for (int j = 5; j < 8; j++)
                    {
                        if (dataGridView1.Rows[i].Cells[j].Value != null &&
                            !string.IsNullOrEmpty(dataGridView1.Rows[i].Cells[j].Value.ToString().Trim()))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Saving first is required, because CheckInputDataComplete and the report steps read from
        /// the database, not from the grid.
        /// </summary>
        public void onCompare()
        {
            SaveGridViewData(false);

            if (!CheckInputDataComplete())
            {
                MessageBox.Show
                    (
                    "Error: the testing data is not complete",
                    general.ToolName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                return;
            }

            //----All用法
            string CSE_Selected = "";
            if (comb_CSE_code.SelectedValue != null)
            {
                CSE_Selected = comb_CSE_code.SelectedValue.ToString();
            }
            string noise_code_Selected = "";
            if (comb_noise_code.SelectedValue != null)
            {
                noise_code_Selected = comb_noise_code.SelectedValue.ToString();
            }
            // Step 1 always runs on a query built with display type "Digital". The radio choice is
            // read only afterwards, to decide whether step 2 runs and which suffix the testing
            // name gets.
            string Display_type_Selected = "Digital";
            string Record_Line_Selected = "";
            if (comboRecordLine.SelectedValue != null)
            {
                Record_Line_Selected = comboRecordLine.SelectedValue.ToString();
            }
            string chk_value = "N2";
            if ( chk_Noise50.Checked) {  chk_value = "N2"; }
            if (chk_Noise60.Checked) { chk_value = "N1"; }
            string sql = db_aid04_test.test_search(
                CSE_Selected,
                noise_code_Selected,
                Display_type_Selected,
                Record_Line_Selected,
                chk_value
                );

            string barx01 = aid04_test_report.process_step01(sql);
            if (barx01 != "")
            {
                MessageBox.Show("error=4837822!");
                return;
            }

            if (radioButton1.Checked) { Display_type_Selected = "Digital"; }
            if (radioButton2.Checked) { Display_type_Selected = "Analog"; }

            if (Display_type_Selected == "Analog")
            {
                barx01 = aid04_test_report.process_step02();
            }

            // Any earlier suffix is stripped before the new one is appended, so repeated compares
            // do not stack. For example, "T (Digital)" becomes "T" and then "T (Analog)".
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global =
                CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Digital)", "");
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global =
                CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Analog)", "");

            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global =
                CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global
                + " (" + Display_type_Selected + ")";

            ShowTestingResult();
        }

        /// <summary>
        /// After confirmation, every displayed row is written back with empty PD, QRSD and QT
        /// values in one batch. The grid is reloaded only if the batch succeeds.
        /// </summary>
        public void onClear()
        {
            var result = MessageBox.Show("Confirm To Clear Current Displaying Data?", general.ToolName, MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;

            ArrayList AL1 = new ArrayList(); // 
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string CSE_code = (dataGridView1["CSE_code", i].Value).ToString();
                string record_line = (dataGridView1["record_line", i].Value).ToString();
                string PD_ms = "";
                string QRSD_ms = "";
                string QT_ms = "";
                // The same values from general.eJetMicro_SystemVariable_null_string go in for
                // sequence, sequence2 and aid here as in SaveGridViewData. Only the key fields and
                // the three inputs come from the row.
                string sequence = general.eJetMicro_SystemVariable_null_string();
                string sequence2 = general.eJetMicro_SystemVariable_null_string();
                string noise_code = (dataGridView1["noise_code", i].Value).ToString();
                string aid = general.eJetMicro_SystemVariable_null_string();


                string sql = db_aid04_test.update(
                    sequence,
                      CSE_code,
                      noise_code,
                      record_line,
                      aid,
                      PD_ms,
                      QRSD_ms,
                      QT_ms,
                      sequence2
                    );

                AL1.Add(sql);
            }
            string[] sqlAll = (string[])AL1.ToArray(typeof(string));
            string bar = DBfunc.DB_doCommandS(sqlAll);
            if (bar == "")
            {
                LoadGridViewData();
                MessageBox.Show("Data Clear!", general.ToolName, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("update fail=" + bar);
            }            
        }

        public void onSave()
        {
            SaveGridViewData(true);
        }
 

        /// <summary>
        /// Runs every 2000 ms once constructed. The reload flag is cleared only when the load
        /// returns at least one row, so an empty load is retried on the next tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_04_ctrl_Reload_Flag == "1" && LoadGridViewData() > 0)
            {
                CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_04_ctrl_Reload_Flag = "";
            }

            // Auto tracking copies the shared CSE and noise selection into the combos. Setting
            // SelectedValue fires SelectedIndexChanged, which reloads the grid.
            if (CTS_CSE_HoldingCurrentSelectedValue.get_if_auto_tracking() == "1")
            {
                if (comb_CSE_code.SelectedValue != null)
                {
                    if (comb_CSE_code.SelectedValue.ToString() != CTS_CSE_HoldingCurrentSelectedValue.get_current_CSE_code())
                    {
                        string str_Name = CTS_CSE_HoldingCurrentSelectedValue.get_current_CSE_code();
                        bool if_found01 = false;
                        for (int i1 = 0; i1 < comb_CSE_code.Items.Count; i1++)
                        {
                            // CSE items use the code as both display text and id, so comparing
                            // display text with the code finds the item. If the code is absent,
                            // the tick returns and skips the noise sync as well.
                            string DataTable_Key = comb_CSE_code.GetItemText(comb_CSE_code.Items[i1]);
                            if (DataTable_Key == str_Name)
                            {
                                if_found01 = true;
                            }
                        }

                        if (if_found01)
                        {
                            comb_CSE_code.SelectedValue = str_Name;
                        }
                        else { return; }
                    }
                }
                if (comb_noise_code.SelectedValue != null)
                {
                    if (comb_noise_code.SelectedValue.ToString() != CTS_CSE_HoldingCurrentSelectedValue.get_current_noise_code())
                    {
                        // Noise items display the noise name but carry the code as id. The search
                        // therefore matches on the shared noise name, and the selection is then
                        // made by code.
                        string str_Name = CTS_CSE_HoldingCurrentSelectedValue.get_current_noise_name();
                        bool if_found01 = false;
                        for (int i1 = 0; i1 < comb_noise_code.Items.Count; i1++)
                        {
                            string DataTable_Key = comb_noise_code.GetItemText(comb_noise_code.Items[i1]);
                            if (DataTable_Key == str_Name)
                            {
                                if_found01 = true;
                            }
                        }

                        if (if_found01)
                        {
                            comb_noise_code.SelectedValue = CTS_CSE_HoldingCurrentSelectedValue.get_current_noise_code();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The table is bound before its rows are added; because the binding is live, the rows
        /// still appear. Row 0 is "All" with an empty id, which is what the filter methods pass on
        /// when it is selected. Each CSE code after it is both display and id.
        /// </summary>
        private void InitWaveformRecordCombo()
        {
            DataTable DataTable_Value1 = new DataTable();
            DataTable_Value1.Columns.Add(new DataColumn("Display", typeof(string)));
            DataTable_Value1.Columns.Add(new DataColumn("Id", typeof(string)));
            comb_CSE_code.DataSource = DataTable_Value1;
            comb_CSE_code.DisplayMember = "Display";
            comb_CSE_code.ValueMember = "Id";
            string sql = " select *  from CSE_code where if_nosise=1  order by sequence ";
            DataView DV1 = DBfunc.db_getDV(sql);
            DataTable_Value1.Rows.Add(DataTable_Value1.NewRow());
            DataTable_Value1.Rows[0][0] = "All";
            DataTable_Value1.Rows[0][1] = "";
            for (int i = 0; i < DV1.Count; i++)
            {
                DataTable_Value1.Rows.Add(DataTable_Value1.NewRow());
                DataTable_Value1.Rows[i + 1][0] = DBfunc.DBNull_str(DV1[i]["CSE_code"], "");
                DataTable_Value1.Rows[i + 1][1] = DBfunc.DBNull_str(DV1[i]["CSE_code"], "");
            }
            // With no CSE codes in the database only "All" is listed, and neither the explicit
            // selection nor the load happens here.
            if (DV1.Count > 0) { comb_CSE_code.SelectedIndex = 0; LoadGridViewData(); }
        }

        /// <summary>
        /// 注意这个方法有下标位置赋值的操作
        /// </summary>
        private void InitNoiseCombo()
        {
            DataTable DataTable_Value1 = new DataTable();
            DataTable_Value1.Columns.Add(new DataColumn("Display", typeof(string)));
            DataTable_Value1.Columns.Add(new DataColumn("Id", typeof(string)));
            comb_noise_code.DataSource = DataTable_Value1;
            comb_noise_code.DisplayMember = "Display";
            comb_noise_code.ValueMember = "Id";
            string sql = " select *  from noise_code where if_nosise=1  order by sequence ";
            DataView DV1 = DBfunc.db_getDV(sql);

            // Picks the noise code to leave out of the list: "N2" when 50 Hz is checked and "N1"
            // when 60 Hz is. It falls back to the stored flag only if neither box is checked.
            string foovalue = get_default_not_select_noise();
            if (chk_Noise50.Checked ) { foovalue = "N2"; }
            if (chk_Noise60.Checked) { foovalue = "N1"; }

            DV1.RowFilter = " noise_code <> '" + foovalue + "'";

            DataTable_Value1.Rows.Add(DataTable_Value1.NewRow());
            DataTable_Value1.Rows[0][0] = "All";
            DataTable_Value1.Rows[0][1] = "";
           

            // The loop writes to Rows[i + 1] because row 0 is already taken by "All". Adding rows
            // before it would shift every index.
            for (int i = 0; i < DV1.Count; i++)
            {
                DataTable_Value1.Rows.Add(DataTable_Value1.NewRow());
                DataTable_Value1.Rows[i + 1][0] = DBfunc.DBNull_str(DV1[i]["noise_name"], "");
                DataTable_Value1.Rows[i + 1][1] = DBfunc.DBNull_str(DV1[i]["noise_code"], "");
            }
            if (DV1.Count > 0) { comb_noise_code.SelectedIndex = 0; LoadGridViewData(); }
        }

        private void InitRecordLineCombo()
        {
            DataTable DataTable_Value1 = new DataTable();
            DataTable_Value1.Columns.Add(new DataColumn("Display", typeof(string)));
            DataTable_Value1.Columns.Add(new DataColumn("Id", typeof(string)));
            comboRecordLine.DataSource = DataTable_Value1;
            comboRecordLine.DisplayMember = "Display";
            comboRecordLine.ValueMember = "Id";
            DataTable_Value1.Rows.Add(DataTable_Value1.NewRow());
            DataTable_Value1.Rows[0][0] = "All";
            DataTable_Value1.Rows[0][1] = "";

            for (int i = 0; i < 5; i++)
            {
                DataTable_Value1.Rows.Add(DataTable_Value1.NewRow());
                DataTable_Value1.Rows[i + 1][0] = "Record Line " + (i + 1);
                DataTable_Value1.Rows[i + 1][1] = (i + 1).ToString();
            }
            comboRecordLine.SelectedIndex = 0;
            LoadGridViewData();
        }

        /// <summary>
        /// Sets the check boxes from the stored flag. Any value other than "N1" or "N2" leaves the
        /// designer state, with 50 Hz checked and disabled.
        /// </summary>
        private void InitDefaultNoise50_or_60()
        {
            string barFoo = get_default_not_select_noise();
            if (barFoo == "N2")
            {
                chk_Noise50.Checked = true; chk_Noise50.Enabled = false;
                chk_Noise60.Checked = false; chk_Noise60.Enabled = true;
            }
            if (barFoo == "N1")
            {
                chk_Noise50.Checked = false; chk_Noise50.Enabled = true;
                chk_Noise60.Checked = true; chk_Noise60.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the full search SQL, not just a filter clause, from five inputs. Blank ids stand
        /// for "All" or for an unset control, Digital/Analog comes from the radios, and the noise
        /// check box maps to "N2" or "N1".
        /// </summary>
        private string GetTestingDataQueryFilter()
        {
            string All_Selected = "";
            if (comb_CSE_code.SelectedValue != null)
            {
                All_Selected = comb_CSE_code.SelectedValue.ToString();
            }
            string noise_code_Selected = "";
            if (comb_noise_code.SelectedValue != null)
            {
                noise_code_Selected = comb_noise_code.SelectedValue.ToString();
            }
            string Display_type_Selected = "";
            if (radioButton1.Checked) {  Display_type_Selected = "Digital"; }
            if (radioButton2.Checked) { Display_type_Selected = "Analog"; }
            string Record_Line_Selected = "";

            if (comboRecordLine.SelectedValue != null)
            {
                Record_Line_Selected = comboRecordLine.SelectedValue.ToString();
            }
            string chk_value = "N2";
            if (chk_Noise50.Checked ) {  chk_value = "N2"; }
            if (chk_Noise60.Checked) { chk_value = "N1"; }
            string sql = db_aid04_test.test_search(
                All_Selected,
                noise_code_Selected,
                Display_type_Selected,
                Record_Line_Selected,
                chk_value
                );
            return sql;
        }

        /// <summary>
        /// Binds a fresh DataView, which raises DataBindingComplete. The row count is returned so
        /// timer1_Tick can tell whether the reload found anything.
        /// </summary>
        private int LoadGridViewData()
        {
            string sql = GetTestingDataQueryFilter();
            DataView DV1 = DBfunc.db_getDV(sql);
            dataGridView1.DataSource = DV1;
            return DV1.Count;
        }

        /// <summary>
        /// 2012-08-15 增加对数据范围的验证
        /// </summary>
        /// <param name="if_show_message"></param>
        private void SaveGridViewData(bool if_show_message)
        {
            ArrayList AL1 = new ArrayList(); // 
            StringBuilder result_error_message = new StringBuilder();
            // Each row's keys come from the hidden CSE_code, record_line and noise_code columns.
            // Those columns must therefore stay in the grid even though they are not shown.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string CSE_code = (dataGridView1["CSE_code", i].Value).ToString();
                string record_line = (dataGridView1["record_line", i].Value).ToString();
                string PD_ms_input = (dataGridView1["PD_ms_input", i].Value).ToString();
                string foo = error_message.ui_saved_message(PD_ms_input);
                // A value that error_message.ui_saved_message rejects is saved as empty, not left
                // as typed. Each distinct message is collected once; the IndexOf check stops the
                // same text from repeating across rows.
                if (foo != "") //-----如果你输入的是非法的值,那么我就存储一个默认值
                {
                    PD_ms_input = "";
                    if (result_error_message.ToString().IndexOf(foo) == -1)
                    {
                        result_error_message = result_error_message.Append(foo);
                    }
                }
                string QRSD_ms_input = (dataGridView1["QRSD_ms_input", i].Value).ToString();
                foo = error_message.ui_saved_message(QRSD_ms_input);
                if (foo != "") //-----如果你输入的是非法的值,那么我就存储一个默认值
                {
                    QRSD_ms_input = "";
                    if (result_error_message.ToString().IndexOf(foo) == -1)
                    {
                        result_error_message = result_error_message.Append(foo);
                    }
                }
                string QT_ms_input = (dataGridView1["QT_ms_input", i].Value).ToString();

                foo = error_message.ui_saved_message(QT_ms_input);
                if (foo != "") //-----如果你输入的是非法的值,那么我就存储一个默认值
                {
                    QT_ms_input = "";
                    if (result_error_message.ToString().IndexOf(foo) == -1)
                    {
                        result_error_message = result_error_message.Append(foo);
                    }
                }
                string sequence = general.eJetMicro_SystemVariable_null_string();
                string sequence2 = general.eJetMicro_SystemVariable_null_string();
                string noise_code = (dataGridView1["noise_code", i].Value).ToString();
                string aid = general.eJetMicro_SystemVariable_null_string();


                string sql = db_aid04_test.update(
                    sequence,
                      CSE_code,
                      noise_code,
                      record_line,
                      aid,
                      PD_ms_input,
                      QRSD_ms_input,
                      QT_ms_input,
                      sequence2
                    );

                AL1.Add(sql);
            }
            string[] sqlAll = (string[])AL1.ToArray(typeof(string));
            // All row updates go through one DB_doCommandS call. A failure is always reported,
            // while success and validation messages appear only when if_show_message is true.
            string bar = DBfunc.DB_doCommandS(sqlAll);
            if (bar == "")
            {
                if (if_show_message)
                {
                    if (result_error_message.ToString() == "")
                    {
                        MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(result_error_message.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("update fail=" + bar);
            }

        }

        /// <summary>
        /// Switches to the result panel and points the embedded browser at the page from
        /// general.http_start_location, passing master_id as testing_master_aid. The document text
        /// is cleared first, so the previous result is not visible while the new one loads.
        /// </summary>
        private void ShowTestingResult()
        {
            IsDataVisible = false;

            string master_id = "4";
            string url = general.http_start_location() + "?testing_master_aid=" + master_id;
            if (general.IsNumeric(master_id))
            {
                webBrowserResult.DocumentText = "";
                webBrowserResult.Navigate(url);
            }
        }
        /// <summary>
        /// Checks the database rows for the current filter, not the grid. Within each of the three
        /// fields, every row must agree with row 0 on being empty or filled. For example, PD filled
        /// in rows 0 and 1 but empty in row 2 makes the XOR true, and the method returns false. A
        /// field empty in every row, or a result with no rows, passes.
        /// </summary>
        private bool CheckInputDataComplete()
        {
            string sql = GetTestingDataQueryFilter();
            DataView rows = DBfunc.db_getDV(sql);
            string[] fields = new[] {
                "PD_ms_input",
                "QRSD_ms_input",
                "QT_ms_input"
            };
            if (rows.Count == 0) return true;
            foreach (string field in fields)
            {
                bool isEmpty = string.IsNullOrEmpty(DBfunc.DBNull_str(rows[0][field], ""));
                for (int i = 1; i < rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(DBfunc.DBNull_str(rows[i][field], "")) ^ isEmpty)
                        return false;
                }
            }
            return true;
        }

        private void onGetTestingResultClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns from the result view to the data grid.
        /// </summary>
        private void onCloseTestingResultClick(object sender, EventArgs e)
        {
            IsDataVisible = true;
        }

        private void onExportResultReportClick(object sender, EventArgs e)
        {
            DialogResult aac1 = folderBrowserDialogExport.ShowDialog();
            if (aac1 == DialogResult.OK)
            {
                string path01 = folderBrowserDialogExport.SelectedPath;

                // File name is "MivoZa", then the testing name, then the export time as
                // yyMMddHHmmss. For example, "...250131142530" is 2025-01-31 14:25:30.
                string barTitleProxy = "MivoZa" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + DateTime.Now.ToString("yyMMddHHmmss");
                // The date picked in the result toolbar is passed to the report as its signed
                // date, formatted like 01/31/2025.
                string DateSignedInput = dateTimePicker1.Value.ToString("MM/dd/yyyy");
                StringBuilder sb1 = new StringBuilder();
                // The Office and VML namespaces on the root element let a word processor open the
                // HTML as a document. The report body comes from aid04_test_report using the state
                // left by onCompare's processing steps.
                sb1.Append("<html xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:word\" xmlns=\"http://www.w3.org/TR/REC-html40\">");
                sb1.Append("<head>\n");
                sb1.Append("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\n");
                sb1.Append("<title>MivoZa Reports</title>\n");
                sb1.Append("<style type='text/css'>\n");
                sb1.Append(HtmlCss.getCSS_forReport());
                sb1.Append("</style>\n");
                sb1.Append("</head>\n");
                sb1.Append("<body>\n");

                sb1.Append(aid04_test_report.get_html_master_line_report(true, DateSignedInput));
                // 
                sb1.Append("<br/><br/><br/>");
                sb1.Append("</body></html>\n");
                // The file name is appended to the chosen folder with a backslash, and the HTML is
                // written with StreamWriter's default UTF-8 encoding, which matches the meta
                // charset.
                string path02 = path01 + @"\" + barTitleProxy + ".rtf";
                StreamWriter sw1 = new StreamWriter(path02);
                sw1.WriteLine(sb1.ToString());
                sw1.Close();


                MessageBox.Show("Testing Result has been exported!", "Export", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Forwards every cell edit to DataGridViewValueChanged subscribers without event
        /// arguments. Nothing happens if there are no subscribers.
        /// </summary>
        private void onDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (DataGridViewValueChanged != null)
            {
                DataGridViewValueChanged();
            }
        }
    }
}
