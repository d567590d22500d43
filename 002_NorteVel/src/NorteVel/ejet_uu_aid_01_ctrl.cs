/*
 * Shows a grid of measurement values for the current filter, edits them, checks them and compares
 * them. The shared static test01_TableName picks which of two tables is shown: aid01_test, with
 * twelve lead columns, or aid01_test_transformation, with eleven amplitude columns. Saving and
 * clearing build a list of SQL statements for each grid row that write to both tables so the two
 * layouts stay in step, then run the list through DBfunc.DB_doCommandS in one call. Every rebind
 * of the grid recomputes row headers and cell colours, and can check values against
 * aid01_test_standard. onCompare saves, checks the data is complete, runs three report steps in
 * order and opens the result in a web browser panel. A timer polls shared flags so other screens
 * can force a reload or pick the waveform shown here.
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
    /// <summary>
    /// Implements IPageControl, so the page holding this control can call onCompare, onClear and
    /// onSave and read IsDataVisible, IsDataEmpty, IsExcluded and IsDigitalSelected. The control
    /// reports back through the DataVisibleChanged delegate and the DataGridViewValueChanged event.
    /// </summary>
    public class ejet_uu_aid_01_ctrl : UserControl, IPageControl
    {
        /// <summary>
        /// Rows of aid01_test_standard, loaded by each constructor call and shared by all instances
        /// because it is static. check_if_value_normal rewrites its RowFilter on every call, so the
        /// filter left on it is always the one from the most recent check.
        /// </summary>
        static DataView standard_dv;
        /// <summary>
        /// Counts the cells RunDataBindingCompleteEvent paints pink. It is reset to zero at the
        /// start of each colouring pass, so it only ever holds the total from the most recent pass.
        /// </summary>
        static int abnormal_count;
        /// <summary>
        /// Stays 0 while the constructor runs and becomes 1 once it ends.
        /// chk_warning_color_CheckedChanged uses a value above zero to tell a user click from the
        /// constructor setting Checked. Because the field is static, a second instance being built
        /// sets it back to 0 for a short time.
        /// </summary>
        static int initial_load_time;

        /// <summary>
        /// Owns timer1, which is created with this container. Dispose releases the container, and
        /// with it the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btn_developer_build_data;
        /// <summary>
        /// Columns are added in a fixed order: lead01v to lead12v at indices 0 to 11, then the
        /// hidden key columns. IsDataEmpty, IsExcludedColIdx and the colouring loop all use these
        /// positions, so reordering the columns changes their results.
        /// </summary>
        private DataGridView dataGridView1;
        /// <summary>
        /// Bound to a two-column DataTable, Display and Id. Row 0 is "All" with an empty Id, and
        /// that empty value is passed unchanged to the search builders as the waveform filter.
        /// </summary>
        private ComboBox comboWaveformRecord;
        /// <summary>
        /// lead01v to lead12v keep their names in both modes, but switch_datagrid_columnName
        /// changes their DataPropertyName and header. In transformation mode the first eleven show
        /// amplitude fields.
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
        /// <summary>
        /// The hidden columns record_line, wave_code, amplitude_code, amplitude_type_name, aid and
        /// sequence supply the keys that the save and clear routines read by name for each row.
        /// </summary>
        private DataGridViewTextBoxColumn record_line;
        private DataGridViewTextBoxColumn wave_code;
        private DataGridViewTextBoxColumn amplitude_code;
        private DataGridViewTextBoxColumn amplitude_type_name;
        private DataGridViewTextBoxColumn aid;
        private DataGridViewTextBoxColumn sequence;
        /// <summary>
        /// radioDigital starts checked, as set in InitializeComponent. Its state decides the
        /// genType passed to the search builders and to the report steps.
        /// </summary>
        private RadioButton radioDigital;
        private RadioButton radioAnalog;
        private Button btn_create_testing_data;
        private Button get_testing_result_analog;
        private GroupBox groupBox1;
        private Button btn_insert_aid01_test_result_master_line;
        /// <summary>
        /// Shows the comparison result page. ShowTestingResult and onDebugGetResultAnalogClick
        /// point it at a URL built from general.http_start_location().
        /// </summary>
        private WebBrowser webBrowserResult;
        private Button btn_close_testing_result;
        /// <summary>
        /// Fills the same area as panelData. The IsDataVisible setter keeps exactly one of the two
        /// panels visible.
        /// </summary>
        private Panel panelResult;
        private ComboBox comboAmplitude;
        private ComboBox comboAnalogRecordLine;
        /// <summary>
        /// Created enabled with a 1500 ms interval in InitializeComponent. From then on timer1_Tick
        /// runs about every 1.5 seconds for the life of the control.
        /// </summary>
        private Timer timer1;
        private ejet_form_information ejet_form_information1;
        /// <summary>
        /// When checked, numeric cells are tested against the standard ranges and failures are
        /// painted pink. The checkbox can only stay checked while if_verify_this_ThirdParty_license
        /// returns true.
        /// </summary>
        private CheckBox chk_warning_color;
        private Button btn_export_report;
        private FolderBrowserDialog folderBrowserDialogExport;
        private Button button1;
        private Button btn_switch_coulmn_row;
        private Button button2;
        private Panel panelResultTop;
        /// <summary>
        /// Its value is formatted as MM/dd/yyyy and passed as the user date to each section of the
        /// exported report.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        /// <summary>
        /// Holds the analog result type ids "average", "individual" and "individual2". It is shown
        /// only in Analog mode.
        /// </summary>
        private ComboBox combAnalogResultType;
        private Button btnResultMethodHelp;
        private Button btnReportHelp;
        /// <summary>
        /// Holds the grid and its top and bottom bars. It is the panel IsDataVisible reads and
        /// sets.
        /// </summary>
        private Panel panelData;
        private Panel panelDataBottom;
        private Panel panelDataTop;
        private Label labelFilterRecord;
        private Label labelFilterMeasurement;
        /// <summary>
        /// When checked, the columns at indices 2 to 5 are left out of the completeness check, and
        /// the choice is copied to the shared state before the report steps run.
        /// </summary>
        private CheckBox checkBox_exclude;

        /// <summary>
        /// Builds the controls, loads the standard ranges, binds the columns and fills the combos,
        /// in that order. Each combo init may reload the grid, so the columns must be mapped first.
        /// </summary>
        public ejet_uu_aid_01_ctrl()
        {
            initial_load_time = 0;
            this.InitializeComponent();
            standard_dv = DBfunc.db_getDV(" select * from aid01_test_standard ");
            // Maps the grid columns to the table named in the shared state before any data is
            // bound. Otherwise the first loads would bind the lead names even in transformation
            // mode.
            this.switch_datagrid_columnName();
            // InitWaveformRecordCombo, InitAmplitudeCombo and InitAnalogRecordLineCombo each end
            // by calling LoadGridViewData, so the grid is loaded several times here. Each load
            // uses whatever combos are already filled; a combo with no selection counts as an
            // empty filter.
            this.InitWaveformRecordCombo();
            this.InitAmplitudeCombo();
            this.InitAnalogRecordLineCombo();
            this.InitAnalogResultTypeCombo();
            // Sets the checkbox from a silent licence query. The default is unchecked, so only a
            // true result changes Checked and fires the handler, which then saves the grid and
            // reloads it.
            this.chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
            // From here on, a user checking the box takes the branch that may open the licence
            // dialog.
            initial_load_time++;

            // In demo mode the whole control, including its children, stops taking user input.
            if (Program.IsRunDemo)
            {
                Enabled = false;
            }
        }

        #region index_methods

        /// <summary>
        /// Raised each time the grid is bound to a new source, which LoadGridViewData causes by
        /// assigning a fresh DataView. Row headers and colours are then rebuilt for the new rows.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.RunDataBindingCompleteEvent();
        }

        private void btn_developer_build_data_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // DB_doCommand returns an empty string on success and error text otherwise. Any text
            // aborts before inserting.
            string error_message = DBfunc.DB_doCommand("delete from aid01_test ");
            if (error_message != "")
            {
                MessageBox.Show(error_message);
                return;
            }
            int seq = 0;
            // Both lookups are ordered by sequence, so aid numbers follow wave order first, then
            // amplitude order, then record line.
            DataView wave_code_dv = DBfunc.db_getDV(" select * from wave_code order by sequence ");
            for (int wave_code_count = 0; wave_code_count < wave_code_dv.Count; wave_code_count++)
            {
                // The amplitude codes are read again for each wave code; each query returns the
                // same ordered list.
                DataView amplitude_code_dv = DBfunc.db_getDV("select * from amplitude_code order by sequence ");
                for (int amplitude_code_count = 0; amplitude_code_count < amplitude_code_dv.Count; amplitude_code_count++)
                {
                    for (int record_line_i = 0; record_line_i < 6; record_line_i++)
                    {
                        // Incremented before use, so the first aid is "1", not "0".
                        seq = seq + 1;

                        String aid = seq.ToString();
                        String wave_code = DBfunc.DBNull_str(wave_code_dv[wave_code_count]["wave_code"], "");
                        String record_line = record_line_i.ToString();
                        String amplitude_code = DBfunc.DBNull_str(amplitude_code_dv[amplitude_code_count]["amplitude_code"], "");
                        String amplitude_type_name = DBfunc.DBNull_str(amplitude_code_dv[amplitude_code_count]["amplitude_name"], "");

                        String lead01v = "";
                        String lead02v = "";
                        String lead03v = "";
                        String lead04v = "";
                        String lead05v = "";
                        String lead06v = "";
                        String lead07v = "";
                        String lead08v = "";
                        String lead09v = "";
                        String lead10v = "";
                        String lead11v = "";
                        String lead12v = "";

                        // The inserted sequence comes from the amplitude code row, so every wave
                        // code and record line that shares an amplitude gets the same sequence.
                        String sequence = DBfunc.DBNull_str(amplitude_code_dv[amplitude_code_count]["sequence"], "");

                        // All twelve lead values go in as empty strings; the grid or
                        // create_testing_data fills them in later.
                        string test = DBfunc.DB_doCommand(db_aid01_test.add(aid,
                                                                            wave_code,
                                                                            record_line,
                                                                            amplitude_code,
                                                                            amplitude_type_name,
                                                                            lead01v,
                                                                            lead02v,
                                                                            lead03v,
                                                                            lead04v,
                                                                            lead05v,
                                                                            lead06v,
                                                                            lead07v,
                                                                            lead08v,
                                                                            lead09v,
                                                                            lead10v,
                                                                            lead11v,
                                                                            lead12v,
                                                                            sequence));
                        if (test != "")
                        {
                            MessageBox.Show(test);
                            return;
                        }
                    }
                }
            }
            MessageBox.Show("Data Done!");
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs every statement of the array inside one ODBC transaction on a new connection built
        /// from general.db_location(), committing only after the last one succeeds. It returns an
        /// empty string on success, or text starting with "ERROR " after a rollback attempt. The
        /// finally block closes the connection on every path, including the returns inside the
        /// catch.
        /// </summary>
        public static string test_DB_doCommandS(string[] SQLstr)
        {
            // GetUpperBound(0) is -1 for an empty array, so an empty batch returns an error
            // without opening a connection.
            if (SQLstr.GetUpperBound(0) < 0)
            {
                return "ERROR Empty SQL Array";
            }
            System.Data.Odbc.OdbcConnection odbcCnn = new System.Data.Odbc.OdbcConnection(general.db_location());
            System.Data.Odbc.OdbcCommand odbcCmd = new System.Data.Odbc.OdbcCommand();
            // The connection must be open before BeginTransaction can start a transaction on it.
            odbcCnn.Open();
            System.Data.Odbc.OdbcTransaction odbcTrx;
            odbcTrx = odbcCnn.BeginTransaction();
            odbcCmd.Connection = odbcCnn;
            try
            {
                for (int i = 0; i <= SQLstr.GetUpperBound(0); i++)
                {
                    odbcCmd.CommandText = SQLstr[i];
                    // With a transaction pending on the connection, ADO.NET rejects a command
                    // whose Transaction is not set, so every statement is bound to it before it
                    // runs.
                    odbcCmd.Transaction = odbcTrx;
                    odbcCmd.ExecuteNonQuery();
                }
                // Reached only when every statement ran without throwing. Any exception jumps to
                // the catch with nothing committed.
                odbcTrx.Commit();
                return "";
            }
            catch (Exception e)
            {
                // The rollback has its own try so that a failing rollback still returns the
                // original exception text instead of throwing a new one.
                try
                {
                    odbcTrx.Rollback();
                }
                catch
                {
                    return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                }
                return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
            }
            finally
            {
                // Closes the connection after the commit, the rollback or the failed rollback
                // alike.
                odbcCnn.Close();
            }
        }

        /// <summary>
        /// Asks first, because create_testing_data overwrites the lead values of every aid01_test
        /// row.
        /// </summary>
        private void btn_create_testing_data_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            this.create_testing_data();
        }

        /// <summary>
        /// Random.Next excludes the upper bound, so get_random(rnd, -100, 100) returns integers
        /// from -100 to 99.
        /// </summary>
        private int get_random(Random rnd, int min, int max)
        {
            return (rnd.Next(min, max));
        }

        /// <summary>
        /// Gives every existing aid01_test row twelve random lead values and saves all the updates
        /// as one batch. The rows are matched by wave_code, record_line and amplitude_code; aid,
        /// amplitude_type_name and sequence get the general.eJetMicro_SystemVariable_null_string()
        /// value, as the grid save routines pass it for fields they do not take from the grid.
        /// </summary>
        private void create_testing_data()
        {
            ArrayList SQLarrays = new ArrayList();

            DataView testing_dv = DBfunc.db_getDV(" select * from aid01_test ");
            // One Random instance serves the whole loop. Creating one per value could repeat
            // numbers, since instances created close together can share a time-based seed.
            Random rnd = new Random();

            for (int x = 0; x < testing_dv.Count; x++)
            {
                String wave_code = DBfunc.DBNull_str(testing_dv[x]["wave_code"], "");
                String record_line = DBfunc.DBNull_str(testing_dv[x]["record_line"], "");

                String amplitude_code = DBfunc.DBNull_str(testing_dv[x]["amplitude_code"], "");

                String lead01v = get_random(rnd, -100, 100).ToString();
                String lead02v = get_random(rnd, -100, 100).ToString();
                String lead03v = get_random(rnd, -100, 100).ToString();
                String lead04v = get_random(rnd, -100, 100).ToString();
                String lead05v = get_random(rnd, -100, 100).ToString();
                String lead06v = get_random(rnd, -100, 100).ToString();
                String lead07v = get_random(rnd, -100, 100).ToString();
                String lead08v = get_random(rnd, -100, 100).ToString();
                String lead09v = get_random(rnd, -100, 100).ToString();
                String lead10v = get_random(rnd, -100, 100).ToString();
                String lead11v = get_random(rnd, -100, 100).ToString();
                String lead12v = get_random(rnd, -100, 100).ToString();

                String aid = general.eJetMicro_SystemVariable_null_string();
                String amplitude_type_name = general.eJetMicro_SystemVariable_null_string();

                String sequence = general.eJetMicro_SystemVariable_null_string();

                // Builds one update string per row; nothing runs until the whole list is passed to
                // DB_doCommandS below.
                string SQLstr = db_aid01_test.update(aid, wave_code, record_line, amplitude_code, amplitude_type_name, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v, sequence);
                SQLarrays.Add(SQLstr);
            }
            // ArrayList.ToArray(typeof(string)) returns an Array whose element type is string,
            // which is what allows the cast to String[].
            String error_message = DBfunc.DB_doCommandS((String[])SQLarrays.ToArray(typeof(string)));
            if (error_message == "")
            {
                MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("update fail=" + error_message);
            }
        }

        /// <summary>
        /// Looks up the row with check_name 'CTS' in verify_if_third_party_licensed. It returns
        /// true only if that row exists and its verify_time is not empty; a DBNull value reads as
        /// "". With no row it returns false and never shows a form.
        /// </summary>
        private bool if_verify_this_ThirdParty_license(bool if_show_form)
        {
            DataView verify_dv = DBfunc.db_getDV(" select * from verify_if_third_party_licensed where check_name='CTS' ");
            if (verify_dv.Count <= 0)
            {
                return false;
            }
            if (DBfunc.DBNull_str(verify_dv[0]["verify_time"], "") == "")
            {
                if (if_show_form == true)
                {
                    // The form opens modally at screen position (100, 100) because StartPosition
                    // is Manual. ShowDialog blocks until the user closes it.
                    ejet_form_CheckCTS_License form = new ejet_form_CheckCTS_License();
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = new Point(100, 100);
                    form.ShowDialog();
                    form.Close();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds aid01_test_result_master_line: a delete, then one insert for each wave code,
        /// amplitude code, lead 1 to 12 and slide 0 to 5, all run as one batch at the end. For
        /// example, 2 wave codes and 11 amplitude codes give 2 × 11 × 12 × 6 = 1584 inserts with
        /// Index 1 to 1584. The Index value is also used as master_id.
        /// </summary>
        private void btn_insert_aid01_test_result_master_line_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            ArrayList SQLarrays = new ArrayList();

            // The delete is the first statement in the batch, so it runs before any insert and
            // only when the whole list is executed.
            string delete_SQL = " delete from aid01_test_result_master_line ";
            SQLarrays.Add(delete_SQL);

            int IndexNumber = 0;
            DataView wave_code_dv = DBfunc.db_getDV(" select * from wave_code order by sequence ");
            DataView amplitude_code_dv = DBfunc.db_getDV(" select * from amplitude_code order by sequence ");
            for (int wave_code_count = 0; wave_code_count < wave_code_dv.Count; wave_code_count++)
            {
                for (int amplitude_code_count = 0; amplitude_code_count < amplitude_code_dv.Count; amplitude_code_count++)
                {
                    for (int lead_count = 1; lead_count < 13; lead_count++)
                    {
                        for (int slide_count = 0; slide_count <= 5; slide_count++)
                        {
                            IndexNumber = IndexNumber + 1;
                            String Index = IndexNumber.ToString();
                            String wave_code = DBfunc.DBNull_str(wave_code_dv[wave_code_count]["wave_code"], "");
                            String amplitude_code = DBfunc.DBNull_str(amplitude_code_dv[amplitude_code_count]["amplitude_code"], "");
                            String lead_code = lead_count.ToString();
                            String source_lead_code = "0";

                            // Loads the standard row for the current wave and amplitude pair. It
                            // runs once per slide, so the same row is read six times for each
                            // lead.
                            String SQL = " select * from aid01_test_standard " +
                                         " where wave_code='" + wave_code + "' and amplitude_code='" + amplitude_code + "'";
                            DataView ATS_DV = DBfunc.db_getDV(SQL);
                            if (ATS_DV.Count <= 0)
                            {
                                MessageBox.Show("error=" + SQL);
                                return;
                            }

                            String standard_lead_min_value = "0";
                            String error_range_value = "0";

                            // Leads 10 to 12 already have two digits in their column names, while
                            // leads 1 to 9 need the "lead0" prefix. For example, lead 3 reads
                            // lead03v and lead03v_difference, and lead 11 reads lead11v and
                            // lead11v_difference. A null value becomes "0".
                            switch (lead_count)
                            {
                                case (10):
                                    standard_lead_min_value = DBfunc.DBNull_str(ATS_DV[0]["lead10v"], "0");
                                    error_range_value = DBfunc.DBNull_str(ATS_DV[0]["lead10v_difference"], "0");
                                    break;

                                case (11):
                                    standard_lead_min_value = DBfunc.DBNull_str(ATS_DV[0]["lead11v"], "0");
                                    error_range_value = DBfunc.DBNull_str(ATS_DV[0]["lead11v_difference"], "0");
                                    break;

                                case (12):
                                    standard_lead_min_value = DBfunc.DBNull_str(ATS_DV[0]["lead12v"], "0");
                                    error_range_value = DBfunc.DBNull_str(ATS_DV[0]["lead12v_difference"], "0");
                                    break;

                                default:
                                    standard_lead_min_value = DBfunc.DBNull_str(ATS_DV[0]["lead0" + lead_count.ToString() + "v"], "0");
                                    error_range_value = DBfunc.DBNull_str(ATS_DV[0]["lead0" + lead_count.ToString() + "v_difference"], "0");
                                    break;
                            }

                            // Each new line starts with result "0", test count "1" and
                            // if_same_measurement "N".
                            String lead_result_min_value = "0";
                            String test_count = "1";
                            String if_same_measurement = "N";
                            String master_id = IndexNumber.ToString();
                            // The slide number 0 to 5 is stored as slide_sequence, so each lead of
                            // a wave and amplitude pair gets six lines.
                            String slide_sequence = slide_count.ToString();

                            String SQLstr = db_aid01_test_result_master_line.add(Index, wave_code, amplitude_code, lead_code, slide_sequence, source_lead_code, standard_lead_min_value, error_range_value, lead_result_min_value, test_count, if_same_measurement, master_id);

                            SQLarrays.Add(SQLstr);
                        }
                    }
                }
            }
            // The whole list runs in a single DB_doCommandS call, whose empty return means
            // success.
            string error_message = DBfunc.DB_doCommandS((String[])SQLarrays.ToArray(typeof(string)));
            if (error_message == "")
            {
                MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("update fail=" + error_message);
            }
        }

        /// <summary>
        /// Runs every 1.5 seconds. It reloads the grid when the shared reload flag is "1", and when
        /// auto tracking is "1" it selects the wave code that the shared state names as current.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The flag is cleared only when the reload returns at least one row, so an empty
            // result keeps reloading on every tick until data appears.
            if (CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag == "1")
            {
                if (this.LoadGridViewData() > 0)
                {
                    CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag = "";
                    if (DataGridViewValueChanged != null)
                    {
                        DataGridViewValueChanged();
                    }
                }
                // Runs whenever the flag is "1", even if the reload found no rows. It rebuilds the
                // waveform list, and if there are wave codes it selects "All" and loads the grid
                // again.
                this.InitWaveformRecordCombo();
            }

            if (CTS_CSE_HoldingCurrentSelectedValue.get_if_auto_tracking() == "1")
            {
                // Acts only when the combo has a selection that differs from the current wave
                // code, so an unchanged selection does not reload on every tick.
                if ((comboWaveformRecord.SelectedValue != null) && (comboWaveformRecord.SelectedValue.ToString() != (CTS_CSE_HoldingCurrentSelectedValue.get_current_wave_code())))
                {
                    string wave_code = CTS_CSE_HoldingCurrentSelectedValue.get_current_wave_code();

                    bool found = false;
                    // Compares display texts. InitWaveformRecordCombo stores the same wave_code as
                    // both text and value, so a match here means the SelectedValue assignment
                    // below hits that item. A code not in the list leaves the selection as it is.
                    for (int x = 0; x < comboWaveformRecord.Items.Count; x++)
                    {
                        if (comboWaveformRecord.GetItemText(comboWaveformRecord.Items[x]) == wave_code)
                        {
                            found = true;
                        }
                    }

                    if (found == true)
                    {
                        // Changing the selection fires onWaveformCodeSelectedIndexChanged, which
                        // reloads the grid for this wave code.
                        comboWaveformRecord.SelectedValue = wave_code;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the grid silently first, so edits survive the reload at the end. If the user
        /// checks the box and the licence query is false even after the dialog, the box is
        /// unchecked again and the method returns. That uncheck fires this handler again, which
        /// saves once more and reloads without warning colours.
        /// </summary>
        private void chk_warning_color_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveGridViewData(false);

            // During construction initial_load_time is 0, so the dialog branch is skipped and the
            // grid just reloads.
            if ((this.chk_warning_color.Checked == true) && (initial_load_time > 0))
            {
                bool if_exist_lic = if_verify_this_ThirdParty_license(true);
                if (if_exist_lic == false)
                {
                    // Queries again without a form, because the dialog may have recorded
                    // verification. A true result keeps the box checked and changes nothing, so no
                    // event fires and the code falls through to the reload.
                    this.chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
                    if (this.chk_warning_color.Checked == false)
                    {
                        return;
                    }
                }
            }
            this.LoadGridViewData();
        }

        /// <summary>
        /// Returns true when pass_value lies within the allowed difference of the standard value
        /// for that wave code, amplitude code and lead. For example, standard 50 and difference 10
        /// accept 40 to 60: 58 gives |8| ≤ 10, true, and 35 gives |−15| = 15, false. Zero or
        /// several matching standard rows return false, so that cell counts as abnormal.
        /// </summary>
        private bool check_if_value_normal(string wave_code, string amplitude_code, int pass_Lead, decimal pass_value)
        {
            // Filters the shared standard view. The filter stays in place after the call until the
            // next check replaces it.
            standard_dv.RowFilter = " wave_code='" + wave_code + "' and amplitude_code='" + amplitude_code + "' ";

            decimal error_range_value = 0;
            decimal standard_lead_min_value = 0;

            // Exactly one standard row must match; empty or duplicate standards never pass.
            if (standard_dv.Count == 1)
            {
                if (pass_Lead < 10)
                {
                    error_range_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["lead0" + pass_Lead.ToString() + "v_difference"], "0"));
                    standard_lead_min_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["lead0" + pass_Lead.ToString() + "v"], "0"));
                }
                else
                {
                    error_range_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["lead" + pass_Lead.ToString() + "v_difference"], "0"));
                    standard_lead_min_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv[0]["lead" + pass_Lead.ToString() + "v"], "0"));
                }

                decimal result_value = pass_value - standard_lead_min_value;
                if (result_value < decimal.Zero)
                {
                    // Multiplying a negative difference by −1 gives the absolute distance from the
                    // standard.
                    result_value = result_value * decimal.MinusOne;
                }

                if (result_value <= error_range_value)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Runs the transfer in db_aid01_test_transformation and shows its returned text after
        /// "test1=".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string errstr = db_aid01_test_transformation.major_db_transfer_to_second();
            MessageBox.Show("test1=" + errstr);
        }

        /// <summary>
        /// Points the grid's fixed columns at the fields of the table named in the shared state and
        /// sets their headers. In transformation mode the hidden amplitude_code and
        /// amplitude_type_name columns bind to lead_code and lead_type_name, so code that reads the
        /// "amplitude_code" cell gets a lead code such as "lead05v". Any other table name leaves
        /// the bindings as they are.
        /// </summary>
        private void switch_datagrid_columnName()
        {
            string table_name = CTS_CSE_HoldingCurrentSelectedValue.test01_TableName;
            switch (table_name)
            {
                case("aid01_test"):
                    this.dataGridView1.Columns["lead01v"].DataPropertyName = "lead01v";
                    this.dataGridView1.Columns["lead02v"].DataPropertyName = "lead02v";
                    this.dataGridView1.Columns["lead03v"].DataPropertyName = "lead03v";
                    this.dataGridView1.Columns["lead04v"].DataPropertyName = "lead04v";
                    this.dataGridView1.Columns["lead05v"].DataPropertyName = "lead05v";
                    this.dataGridView1.Columns["lead06v"].DataPropertyName = "lead06v";
                    this.dataGridView1.Columns["lead07v"].DataPropertyName = "lead07v";
                    this.dataGridView1.Columns["lead08v"].DataPropertyName = "lead08v";
                    this.dataGridView1.Columns["lead09v"].DataPropertyName = "lead09v";
                    this.dataGridView1.Columns["lead10v"].DataPropertyName = "lead10v";
                    this.dataGridView1.Columns["lead11v"].DataPropertyName = "lead11v";

                    // Headers for the aid01_test layout. The lead12v header "V6" is set in
                    // InitializeComponent and is not changed here.
                    this.dataGridView1.Columns["lead01v"].HeaderText = "I";
                    this.dataGridView1.Columns["lead02v"].HeaderText = "II";
                    this.dataGridView1.Columns["lead03v"].HeaderText = "III";
                    this.dataGridView1.Columns["lead04v"].HeaderText = "aVR";
                    this.dataGridView1.Columns["lead05v"].HeaderText = "aVL";
                    this.dataGridView1.Columns["lead06v"].HeaderText = "aVF";
                    this.dataGridView1.Columns["lead07v"].HeaderText = "V1";
                    this.dataGridView1.Columns["lead08v"].HeaderText = "V2";
                    this.dataGridView1.Columns["lead09v"].HeaderText = "V3";
                    this.dataGridView1.Columns["lead10v"].HeaderText = "V4";
                    this.dataGridView1.Columns["lead11v"].HeaderText = "V5";

                    // Shown again here because the transformation branch hides it.
                    this.dataGridView1.Columns["lead12v"].Visible = true;
                    this.dataGridView1.Columns["lead12v"].DataPropertyName = "lead12v";

                    this.dataGridView1.Columns["record_line"].DataPropertyName = "record_line";
                    this.dataGridView1.Columns["wave_code"].DataPropertyName = "wave_code";
                    this.dataGridView1.Columns["amplitude_code"].DataPropertyName = "amplitude_code";
                    this.dataGridView1.Columns["amplitude_type_name"].DataPropertyName = "amplitude_type_name";
                    this.dataGridView1.Columns["aid"].DataPropertyName = "aid";
                    this.dataGridView1.Columns["sequence"].DataPropertyName = "sequence";
                    break;

                case("aid01_test_transformation"):
                    // The first eleven grid columns show the eleven amplitude fields in the order
                    // P1, P2, Q, R, S, J, ST20, ST40, ST60, ST80 and T. The save, clear and
                    // colouring code use the same order by column index.
                    this.dataGridView1.Columns["lead01v"].DataPropertyName = "P1_amplitude";
                    this.dataGridView1.Columns["lead02v"].DataPropertyName = "P2_amplitude";
                    this.dataGridView1.Columns["lead03v"].DataPropertyName = "Q_amplitude";
                    this.dataGridView1.Columns["lead04v"].DataPropertyName = "R_amplitude";
                    this.dataGridView1.Columns["lead05v"].DataPropertyName = "S_amplitude";
                    this.dataGridView1.Columns["lead06v"].DataPropertyName = "J_amplitude";
                    this.dataGridView1.Columns["lead07v"].DataPropertyName = "ST20_amplitude";
                    this.dataGridView1.Columns["lead08v"].DataPropertyName = "ST40_amplitude";
                    this.dataGridView1.Columns["lead09v"].DataPropertyName = "ST60_amplitude";
                    this.dataGridView1.Columns["lead10v"].DataPropertyName = "ST80_amplitude";
                    this.dataGridView1.Columns["lead11v"].DataPropertyName = "T_amplitude";

                    this.dataGridView1.Columns["lead01v"].HeaderText = "P1 amplitude";
                    this.dataGridView1.Columns["lead02v"].HeaderText = "P2 amplitude";
                    this.dataGridView1.Columns["lead03v"].HeaderText = "Q amplitude";
                    this.dataGridView1.Columns["lead04v"].HeaderText = "R amplitude";
                    this.dataGridView1.Columns["lead05v"].HeaderText = "S amplitude";
                    this.dataGridView1.Columns["lead06v"].HeaderText = "J amplitude";
                    this.dataGridView1.Columns["lead07v"].HeaderText = "ST20 amplitude";
                    this.dataGridView1.Columns["lead08v"].HeaderText = "ST40 amplitude";
                    this.dataGridView1.Columns["lead09v"].HeaderText = "ST60 amplitude";
                    this.dataGridView1.Columns["lead10v"].HeaderText = "ST80 amplitude";
                    this.dataGridView1.Columns["lead11v"].HeaderText = "T amplitude";

                    // Only eleven amplitude fields exist, so the twelfth column keeps its lead12v
                    // binding and is hidden.
                    this.dataGridView1.Columns["lead12v"].DataPropertyName = "lead12v";
                    this.dataGridView1.Columns["lead12v"].Visible = false;

                    this.dataGridView1.Columns["record_line"].DataPropertyName = "record_line";
                    this.dataGridView1.Columns["wave_code"].DataPropertyName = "wave_code";
                    // These two bindings let the save and clear routines read the row's lead code
                    // through the cell named "amplitude_code" in this mode.
                    this.dataGridView1.Columns["amplitude_code"].DataPropertyName = "lead_code";
                    this.dataGridView1.Columns["amplitude_type_name"].DataPropertyName = "lead_type_name";

                    this.dataGridView1.Columns["aid"].DataPropertyName = "aid";
                    this.dataGridView1.Columns["sequence"].DataPropertyName = "sequence";
                    break;
            }
        }

        /// <summary>
        /// Shows a fixed message; no data is read or written.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Done!");
        }

        #endregion index_methods

        #region IPageControl

        /// <summary>
        /// Called without arguments by the IsDataVisible setter, and only when it has been
        /// assigned.
        /// </summary>
        public DataVisibleChangedHandler DataVisibleChanged { get; set; }

        /// <summary>
        /// Raised after the timer reloads rows and after every grid cell value change, so the host
        /// can update its own state.
        /// </summary>
        public event DataGridViewValueChangedHandler DataGridViewValueChanged;

        /// <summary>
        /// True while the Digital radio button is checked.
        /// </summary>
        public bool IsDigitalSelected { get { return radioDigital.Checked; } }

        /// <summary>
        /// Reads whether the data panel is showing. The private setter always shows one panel and
        /// hides the other, then tells the host; only ShowTestingResult and
        /// onCloseTestingResultClick set it.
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
        /// True when none of the measurement cells of any row holds non-blank text. It checks
        /// indices 0 to 11 in aid01_test mode and 0 to 10 in transformation mode, skipping the
        /// hidden twelfth column. A grid with no rows counts as empty.
        /// </summary>
        public bool IsDataEmpty
        {
            get
            {
                var startIdx = 0;
                var endIdx = startIdx + (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test" ? 12 : 11);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    for (int j = startIdx; j < endIdx; ++j)
                    {
                        // Text that trims to nothing counts as empty, so a cell holding only
                        // spaces does not make the grid non-empty.
                        if (dataGridView1.Rows[i].Cells[j].Value != null && !string.IsNullOrEmpty(dataGridView1.Rows[i].Cells[j].Value.ToString().Trim()))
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
            get { return checkBox_exclude.Checked; }
        }

        /// <summary>
        /// Column indices 2 to 5 are lead03v to lead06v, headed III, aVR, aVL and aVF in aid01_test
        /// mode, which matches the text of checkBox_exclude. For example, index 2 returns true and
        /// index 6 returns false.
        /// </summary>
        public bool IsExcludedColIdx(int colIdx)
        {
            return colIdx >= 2 && colIdx <= 5;
        }

        /// <summary>
        /// Runs the comparison. It saves first, because the completeness check and the report steps
        /// read the database, not the grid. It stops at the first failing check or step and shows
        /// its message; on success it labels the shared test name with the mode and opens the
        /// result view.
        /// </summary>
        public void onCompare()
        {
            SaveGridViewData(false);
            // Reads the saved rows for the current filter. Mixed blank and filled values, as
            // CheckInputDataComplete defines them, stop the comparison here.
            if (!CheckInputDataComplete())
            {
                MessageBox.Show("Error: the testing data is not complete", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // May open the licence dialog. An unverified result ends the comparison with no
            // further message.
            if (!this.if_verify_this_ThirdParty_license(true))
            {
                return;
            }

            ArrayList SQLarray = new ArrayList();

            string genType = "";
            // Cleared first, so a Digital run leaves no analog report type behind for the export
            // to read.
            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type = "";
            if (this.radioDigital.Checked == true)
            {
                genType = "Digital";
            }
            if (this.radioAnalog.Checked == true)
            {
                genType = "Analog";
                // One of "average", "individual" or "individual2", the ids from
                // InitAnalogResultTypeCombo.
                CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type = this.combAnalogResultType.SelectedValue.ToString();
            }
            // Copies the exclude choice into the shared state before the report steps run.
            CTS_CSE_HoldingCurrentSelectedValue.IsExcluded = checkBox_exclude.Checked;

            // The three steps run in order, and each starts only if the previous one returned an
            // empty string.
            String error_message = aid01_test_report.master_line_process_step01(genType);
            if (error_message != "")
            {
                MessageBox.Show("step1 error:" + error_message);
                return;
            }
            error_message = aid01_test_report.master_line_process_step02();
            if (error_message != "")
            {
                MessageBox.Show("step2 error:" + error_message);
                return;
            }
            error_message = aid01_test_report.master_line_process_step03();
            if (error_message != "")
            {
                MessageBox.Show("step3 error:" + error_message);
                return;
            }
            // Removes either earlier suffix before adding the current one, so repeated runs never
            // stack labels. For example, "Run A (Digital)" becomes "Run A (Analog)" after an
            // Analog run.
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Digital)", "");
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Analog)", "");
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + " (" + genType + ")";

            this.ShowTestingResult();
        }

        public void onClear()
        {
            // ClearGridViewData asks for confirmation itself, so the host needs no prompt of its
            // own.
            ClearGridViewData();
        }

        public void onSave()
        {
            // Saves with messages shown, unlike the silent saves made before filter or mode
            // changes.
            SaveGridViewData(true);
        }

        /// <summary>
        /// Fills the waveform combo with an "All" row and one row for each wave code of type_code
        /// '1', ordered by sequence. The code 'CAL50000' is left out unless NeedTestCAL50000 is
        /// set. The DataTable is bound before its rows are added, and the rows appear in the combo
        /// as they are added.
        /// </summary>
        private void InitWaveformRecordCombo()
        {
            var table = new DataTable();
            table.Columns.Add(new DataColumn("Display", typeof(string)));
            table.Columns.Add(new DataColumn("Id", typeof(string)));
            comboWaveformRecord.DataSource = table;
            comboWaveformRecord.DisplayMember = "Display";
            comboWaveformRecord.ValueMember = "Id";
            String SQL = " select *  from wave_code " +
                         " where type_code='1' " +
                         " order by sequence ";
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                SQL = " select *  from wave_code " +
                      " where type_code='1' " +
                      " and wave_code <> 'CAL50000' " +
                      " order by sequence ";
            }
            DataView waveform_record_dv = DBfunc.db_getDV(SQL);

            // "All" sits at index 0, so the wave code at view index n goes into table row n + 1.
            // For example, the first code lands in row 1.
            table.Rows.Add(table.NewRow());
            table.Rows[0][0] = "All";
            table.Rows[0][1] = "";

            for (int waveform_record_count = 0; waveform_record_count < waveform_record_dv.Count; waveform_record_count++)
            {
                table.Rows.Add(table.NewRow());
                // Display text and value are the same wave_code, which the timer's text search
                // relies on before it sets SelectedValue.
                table.Rows[waveform_record_count + 1][0] = DBfunc.DBNull_str(waveform_record_dv[waveform_record_count]["wave_code"], "");
                table.Rows[waveform_record_count + 1][1] = DBfunc.DBNull_str(waveform_record_dv[waveform_record_count]["wave_code"], "");
            }

            // With no wave codes only "All" exists, and the method neither selects nor reloads.
            if (waveform_record_dv.Count > 0)
            {
                comboWaveformRecord.SelectedIndex = 0;
                this.LoadGridViewData();
            }
        }

        /// <summary>
        /// Fills the measurement combo from amplitude_code in aid01_test mode and from lead_code in
        /// transformation mode, using the matching name and code columns. onSwitchCoulmnRowClick
        /// calls it again after a mode change so the list matches the rows shown.
        /// </summary>
        private void InitAmplitudeCombo()
        {
            var at = new DataTable();
            at.Columns.Add(new DataColumn("Display", typeof(string)));
            at.Columns.Add(new DataColumn("Id", typeof(string)));
            comboAmplitude.DataSource = at;
            comboAmplitude.DisplayMember = "Display";
            comboAmplitude.ValueMember = "Id";
            string SQL = "";
            string LeadName = "";
            string Code = "";
            DataView amplitude_record_dv;

            string table_name = CTS_CSE_HoldingCurrentSelectedValue.test01_TableName;
            switch (table_name)
            {
                case "aid01_test":

                    SQL = " select *  from amplitude_code " +
                              " order by sequence ";
                    LeadName = "amplitude_name";
                    Code = "amplitude_code";

                    break;

                case "aid01_test_transformation":

                    SQL = " select *  from lead_code " +
                                  " order by sequence ";
                    LeadName = "lead_name";
                    Code = "lead_code";

                    break;
            }
            // SQL is still empty if the table name matches neither case.
            amplitude_record_dv = DBfunc.db_getDV(SQL);

            // Row 0 is "All" with an empty code. The loop then writes row j + 1 for view row j.
            at.Rows.Add(at.NewRow());
            at.Rows[0][0] = "All";
            at.Rows[0][1] = "";

            for (int j = 0; j < amplitude_record_dv.Count; j++)
            {
                at.Rows.Add(at.NewRow());
                at.Rows[j + 1][0] = DBfunc.DBNull_str(amplitude_record_dv[j][LeadName], "");
                at.Rows[j + 1][1] = DBfunc.DBNull_str(amplitude_record_dv[j][Code], "");
            }

            if (amplitude_record_dv.Count > 0)
            {
                comboAmplitude.SelectedIndex = 0;
                LoadGridViewData();
            }
        }

        private void InitAnalogRecordLineCombo()
        {
            var at = new DataTable();
            at.Columns.Add(new DataColumn("Display", typeof(string)));
            at.Columns.Add(new DataColumn("Id", typeof(string)));
            comboAnalogRecordLine.DataSource = at;
            comboAnalogRecordLine.DisplayMember = "Display";
            comboAnalogRecordLine.ValueMember = "Id";

            at.Rows.Add(at.NewRow());
            at.Rows[0][0] = "All";
            at.Rows[0][1] = "";

            for (int j = 0; j < 5; j++)
            {
                at.Rows.Add(at.NewRow());
                at.Rows[j + 1][0] = "Record Line " + (j + 1).ToString();
                at.Rows[j + 1][1] = (j + 1).ToString();
            }

            comboAnalogRecordLine.SelectedIndex = 0;
            LoadGridViewData();
        }

        /// <summary>
        /// Offers the three fixed analog result methods and selects "average". It does not reload,
        /// because the grid query does not use this choice.
        /// </summary>
        private void InitAnalogResultTypeCombo()
        {
            var at = new DataTable();
            at.Columns.Add(new DataColumn("Display", typeof(string)));
            at.Columns.Add(new DataColumn("Id", typeof(string)));
            this.combAnalogResultType.DataSource = at;
            this.combAnalogResultType.DisplayMember = "Display";
            this.combAnalogResultType.ValueMember = "Id";

            at.Rows.Add(at.NewRow());
            at.Rows[0][0] = "Analog Average Result";
            at.Rows[0][1] = "average";

            at.Rows.Add(at.NewRow());
            at.Rows[1][0] = "Analog Individual Method I Result";
            at.Rows[1][1] = "individual";

            at.Rows.Add(at.NewRow());
            at.Rows[2][0] = "Analog Individual Method II Result";
            at.Rows[2][1] = "individual2";

            this.combAnalogResultType.SelectedIndex = 0;
        }

        /// <summary>
        /// Hides the data panel, shows the result panel and loads the result page into the browser.
        /// The query string carries a master id fixed at "1" and the selected measurement code,
        /// which is empty when "All" is selected.
        /// </summary>
        private void ShowTestingResult()
        {
            IsDataVisible = false;
            // Sets the result panel's position and the panel and browser heights directly each
            // time the result is shown.
            this.panelResult.Location = new System.Drawing.Point(19, 1);
            this.panelResult.Height = 560;
            this.webBrowserResult.Height = 550;
            String testing_master_aid = "1";
            string p_amplitude_code_display = this.comboAmplitude.SelectedValue.ToString();

            string http_path = general.http_start_location() + "?testing_master_aid=" + testing_master_aid + "&amplitude_code_display_This=" + p_amplitude_code_display;

            if (general.IsNumeric(testing_master_aid))
            {
                this.webBrowserResult.DocumentText = ""; //clear web browser
                this.webBrowserResult.Navigate(http_path);
            }
        }

        /// <summary>
        /// Gathers the current filters and asks the class for the current table to build the search
        /// SQL. A combo with no selection, or neither radio checked, gives an empty value. An
        /// unknown table name returns an empty string. RunDataBindingCompleteEvent builds the same
        /// query so that its rows line up with the grid rows.
        /// </summary>
        private string GetTestingDataQueryFilter()
        {
            var waveCode = "";
            var amplitCode = "";
            var genType = "";
            var lineNum = "";
            string table_name = CTS_CSE_HoldingCurrentSelectedValue.test01_TableName;
            string SQLstr = "";

            if (comboWaveformRecord.SelectedValue != null)
            {
                waveCode = comboWaveformRecord.SelectedValue.ToString();
            }

            if (comboAmplitude.SelectedValue != null)
            {
                amplitCode = comboAmplitude.SelectedValue.ToString();
            }

            if (radioDigital.Checked == true)
            {
                genType = "Digital";
            }
            if (radioAnalog.Checked == true)
            {
                genType = "Analog";
            }

            if (comboAnalogRecordLine.SelectedValue != null)
            {
                lineNum = comboAnalogRecordLine.SelectedValue.ToString();
            }
            switch (table_name)
            {
                case "aid01_test":

                    SQLstr = db_aid01_test.test_search(waveCode, amplitCode, genType, lineNum);
                    break;

                case "aid01_test_transformation":

                    SQLstr = db_aid01_test_transformation.test_search(waveCode, amplitCode, genType, lineNum);
                    break;
            }

            return SQLstr;
        }

        /// <summary>
        /// Binds the grid to a fresh result of the current filter, which fires DataBindingComplete
        /// and so recolours the grid. It returns the row count; the timer only clears its reload
        /// flag when this count is above zero.
        /// </summary>
        private int LoadGridViewData()
        {
            DataView autotest_dv = DBfunc.db_getDV(GetTestingDataQueryFilter());

            this.dataGridView1.DataSource = autotest_dv;
            return autotest_dv.Count;
        }

        /// <summary>
        /// Saves every displayed row to both tables in one batch, using the builder for the current
        /// mode. Values that fail validation are written as empty strings, and the collected
        /// messages are shown in place of "Data Saved!" when messages are wanted. A failed batch is
        /// always reported, even on silent saves.
        /// </summary>
        private void SaveGridViewData(bool if_show_message)
        {
            ArrayList SQLarrays = new ArrayList();

            StringBuilder return_message = new StringBuilder();
            string table_name = CTS_CSE_HoldingCurrentSelectedValue.test01_TableName;

            if (table_name == "aid01_test")
            {
                return_message = this.DoSaveDataGridTest(ref SQLarrays);
            }
            if (table_name == "aid01_test_transformation")
            {
                return_message = this.DoSaveDataGridTestTransformation(ref SQLarrays);
            }

            // Each builder only adds statements to the list; nothing runs until this single call.
            String error_message = DBfunc.DB_doCommandS((String[])SQLarrays.ToArray(typeof(string)));
            if (error_message == "")
            {
                if (if_show_message == true)
                {
                    if (return_message.ToString() == "")
                    {
                        MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(return_message.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("update fail=" + error_message);
            }
        }

        /// <summary>
        /// For aid01_test mode. For each row and each of the twelve lead cells, it validates the
        /// value and adds one update to aid01_test_transformation keyed by wave_code, record_line
        /// and that lead code, with the value in the amplitude slot given by the row's
        /// amplitude_code. It ends each row with one update to aid01_test carrying all twelve
        /// validated values, so each row adds thirteen statements.
        /// </summary>
        private StringBuilder DoSaveDataGridTest(ref ArrayList SQLarrays)
        {
            String SQLstr = "";

            String aid = general.eJetMicro_SystemVariable_null_string();
            String wave_code = general.eJetMicro_SystemVariable_null_string();
            String record_line = general.eJetMicro_SystemVariable_null_string();
            String amplitude_code = general.eJetMicro_SystemVariable_null_string();
            String lead01v = general.eJetMicro_SystemVariable_null_string();
            String lead02v = general.eJetMicro_SystemVariable_null_string();
            String lead03v = general.eJetMicro_SystemVariable_null_string();
            String lead04v = general.eJetMicro_SystemVariable_null_string();
            String lead05v = general.eJetMicro_SystemVariable_null_string();
            String lead06v = general.eJetMicro_SystemVariable_null_string();
            String lead07v = general.eJetMicro_SystemVariable_null_string();
            String lead08v = general.eJetMicro_SystemVariable_null_string();
            String lead09v = general.eJetMicro_SystemVariable_null_string();
            String lead10v = general.eJetMicro_SystemVariable_null_string();
            String lead11v = general.eJetMicro_SystemVariable_null_string();
            String lead12v = general.eJetMicro_SystemVariable_null_string();

            String error_return = "";

            StringBuilder Merr = new StringBuilder();
            // Rows come from the bound DataView, where a database null reads as DBNull, whose
            // ToString() is "".
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                wave_code = dataGridView1["wave_code", i].Value.ToString();
                record_line = dataGridView1["record_line", i].Value.ToString();
                amplitude_code = dataGridView1["amplitude_code", i].Value.ToString();
                String lead_code = "";

                // Column 1 of 12. A non-empty message from error_message.ui_saved_message marks
                // the value as rejected: it is saved as "", and the message is added to Merr if
                // that text is not already in it.
                string temp_value = dataGridView1["lead01v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    // The substring check adds each distinct message only once, however many cells
                    // fail the same way.
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                // The validated value is kept for the final aid01_test update, because lead01v
                // itself is reset and reused for the transformation statement.
                String lead01v_value = temp_value;

                lead_code = "lead01v";
                // Every slot is reset to the null_string value for each column, so only the slot
                // chosen below carries the cell value.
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

                // Maps the row's amplitude code to one of eleven slots in order. For example,
                // "Q_amplitude" puts the value in the third slot and "T_amplitude" in the
                // eleventh. A code that matches none leaves every slot at the null_string value.
                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                // The fourth argument is the lead code "lead01v", which selects the transformation
                // row for this lead; amplitude_type_name gets the null_string value.
                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 2, lead code "lead02v". Same steps as column 1; for a row with amplitude
                // "P2_amplitude" the value goes into the second slot.
                temp_value = dataGridView1["lead02v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead02v_value = temp_value;

                lead_code = "lead02v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 3, lead code "lead03v". For a row with amplitude "S_amplitude" this value
                // lands in the fifth slot of that transformation row.
                temp_value = dataGridView1["lead03v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead03v_value = temp_value;

                lead_code = "lead03v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 4, lead code "lead04v". For a row with amplitude "R_amplitude" the value
                // fills the fourth slot.
                temp_value = dataGridView1["lead04v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead04v_value = temp_value;

                lead_code = "lead04v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 5, lead code "lead05v". Its validated copy, lead05v_value, is the fifth
                // value of the final aid01_test update.
                temp_value = dataGridView1["lead05v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead05v_value = temp_value;

                lead_code = "lead05v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 6, lead code "lead06v". For a row with amplitude "J_amplitude" the value
                // fills the sixth slot.
                temp_value = dataGridView1["lead06v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead06v_value = temp_value;

                lead_code = "lead06v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 7, lead code "lead07v". For a row with amplitude "ST20_amplitude" the
                // value fills the seventh slot.
                temp_value = dataGridView1["lead07v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead07v_value = temp_value;

                lead_code = "lead07v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 8, lead code "lead08v". For a row with amplitude "ST40_amplitude" the
                // value fills the eighth slot.
                temp_value = dataGridView1["lead08v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead08v_value = temp_value;

                lead_code = "lead08v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 9, lead code "lead09v". For a row with amplitude "ST60_amplitude" the
                // value fills the ninth slot.
                temp_value = dataGridView1["lead09v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead09v_value = temp_value;

                lead_code = "lead09v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 10, lead code "lead10v". For a row with amplitude "ST80_amplitude" the
                // value fills the tenth slot.
                temp_value = dataGridView1["lead10v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead10v_value = temp_value;

                lead_code = "lead10v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 11, lead code "lead11v". For a row with amplitude "T_amplitude" the value
                // fills the eleventh slot.
                temp_value = dataGridView1["lead11v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead11v_value = temp_value;

                lead_code = "lead11v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Column 12, lead code "lead12v". The mapping below only fills slots one to
                // eleven, so this statement names the transformation row but every value slot
                // keeps the null_string value.
                temp_value = dataGridView1["lead12v", i].Value.ToString();

                error_return = error_message.ui_saved_message(temp_value);
                if (error_return != "")
                {
                    temp_value = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                String lead12v_value = temp_value;

                lead_code = "lead12v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Writes the row itself with the twelve validated copies, keyed by wave_code,
                // record_line and amplitude_code. Rejected cells are stored as "", and
                // amplitude_type_name and sequence get the null_string value.
                SQLstr = db_aid01_test.update(aid, wave_code, record_line, amplitude_code, general.eJetMicro_SystemVariable_null_string(), lead01v_value, lead02v_value, lead03v_value, lead04v_value, lead05v_value, lead06v_value, lead07v_value, lead08v_value, lead09v_value, lead10v_value, lead11v_value, lead12v_value, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);
            }

            return Merr;
        }

        /// <summary>
        /// For transformation mode. Here the grid's "amplitude_code" cell holds a lead code such as
        /// "lead03v", and columns one to eleven hold the P1 to T amplitudes. For each amplitude it
        /// adds an update to aid01_test keyed by that amplitude code, with the value in the lead
        /// slot named by the row. It ends each row with one update to aid01_test_transformation
        /// carrying all eleven values.
        /// </summary>
        private StringBuilder DoSaveDataGridTestTransformation(ref ArrayList SQLarrays)
        {
            String SQLstr = "";

            String aid = general.eJetMicro_SystemVariable_null_string();
            String wave_code = general.eJetMicro_SystemVariable_null_string();
            String record_line = general.eJetMicro_SystemVariable_null_string();
            String amplitude_code = general.eJetMicro_SystemVariable_null_string();
            String P1_amplitude = general.eJetMicro_SystemVariable_null_string();
            String P2_amplitude = general.eJetMicro_SystemVariable_null_string();
            String Q_amplitude = general.eJetMicro_SystemVariable_null_string();
            String R_amplitude = general.eJetMicro_SystemVariable_null_string();
            String S_amplitude = general.eJetMicro_SystemVariable_null_string();
            String J_amplitude = general.eJetMicro_SystemVariable_null_string();
            String ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
            String ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
            String ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
            String ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
            String T_amplitude = general.eJetMicro_SystemVariable_null_string();

            String error_return = "";

            StringBuilder Merr = new StringBuilder();

            // One slot per lead of aid01_test. Exactly one slot is filled for each statement,
            // chosen by the row's lead code.
            string lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
            string lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

            // Each row adds twelve statements: eleven aid01_test updates and one transformation
            // update.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                wave_code = dataGridView1["wave_code", i].Value.ToString();
                record_line = dataGridView1["record_line", i].Value.ToString();
                amplitude_code = dataGridView1["amplitude_code", i].Value.ToString();
                String lead_code = "";

                // Column 1, the P1 amplitude. Rejected values become "" and the message is added
                // to Merr once.
                P1_amplitude = dataGridView1["lead01v", i].Value.ToString();
                error_return = error_message.ui_saved_message(P1_amplitude);
                if (error_return != "")
                {
                    P1_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "P1_amplitude";

                // All twelve slots are reset before each amplitude, so the statement only sets the
                // lead named by the row.
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                // For example, a row with lead code "lead03v" puts the P1 value into the third
                // slot. A lead code matching none of the twelve leaves every slot at the
                // null_string value.
                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = P1_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = P1_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = P1_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = P1_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = P1_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = P1_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = P1_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = P1_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = P1_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = P1_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = P1_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = P1_amplitude; }

                // The fourth argument is the amplitude code "P1_amplitude", which selects the
                // aid01_test row for this amplitude.
                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 2, amplitude code "P2_amplitude". Same steps, with the value in the lead
                // slot given by the row.
                P2_amplitude = dataGridView1["lead02v", i].Value.ToString();
                error_return = error_message.ui_saved_message(P2_amplitude);
                if (error_return != "")
                {
                    P2_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "P2_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = P2_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = P2_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = P2_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = P2_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = P2_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = P2_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = P2_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = P2_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = P2_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = P2_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = P2_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = P2_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 3, amplitude code "Q_amplitude". For a row with lead code "lead07v" the
                // value fills the seventh slot.
                Q_amplitude = dataGridView1["lead03v", i].Value.ToString();
                error_return = error_message.ui_saved_message(Q_amplitude);
                if (error_return != "")
                {
                    Q_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }
                lead_code = "Q_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = Q_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = Q_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = Q_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = Q_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = Q_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = Q_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = Q_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = Q_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = Q_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = Q_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = Q_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = Q_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 4, amplitude code "R_amplitude". For a row with lead code "lead01v" the
                // value fills the first slot.
                R_amplitude = dataGridView1["lead04v", i].Value.ToString();
                error_return = error_message.ui_saved_message(R_amplitude);
                if (error_return != "")
                {
                    R_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "R_amplitude";
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = R_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = R_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = R_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = R_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = R_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = R_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = R_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = R_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = R_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = R_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = R_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = R_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 5, amplitude code "S_amplitude". For a row with lead code "lead12v" the
                // value fills the twelfth slot.
                S_amplitude = dataGridView1["lead05v", i].Value.ToString();
                error_return = error_message.ui_saved_message(S_amplitude);
                if (error_return != "")
                {
                    S_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "S_amplitude";
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = S_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = S_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = S_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = S_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = S_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = S_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = S_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = S_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = S_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = S_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = S_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = S_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 6, amplitude code "J_amplitude". For a row with lead code "lead06v" the
                // value fills the sixth slot.
                J_amplitude = dataGridView1["lead06v", i].Value.ToString();
                error_return = error_message.ui_saved_message(J_amplitude);
                if (error_return != "")
                {
                    J_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "J_amplitude";
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = J_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = J_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = J_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = J_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = J_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = J_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = J_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = J_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = J_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = J_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = J_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = J_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 7, amplitude code "ST20_amplitude". The same slot mapping applies.
                ST20_amplitude = dataGridView1["lead07v", i].Value.ToString();
                error_return = error_message.ui_saved_message(ST20_amplitude);
                if (error_return != "")
                {
                    ST20_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "ST20_amplitude";
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = ST20_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = ST20_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 8, amplitude code "ST40_amplitude". The same slot mapping applies.
                ST40_amplitude = dataGridView1["lead08v", i].Value.ToString();
                error_return = error_message.ui_saved_message(ST40_amplitude);
                if (error_return != "")
                {
                    ST40_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "ST40_amplitude";
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = ST40_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = ST40_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 9, amplitude code "ST60_amplitude". The same slot mapping applies.
                ST60_amplitude = dataGridView1["lead09v", i].Value.ToString();
                error_return = error_message.ui_saved_message(ST60_amplitude);
                if (error_return != "")
                {
                    ST60_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "ST60_amplitude";
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = ST60_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = ST60_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 10, amplitude code "ST80_amplitude". The same slot mapping applies.
                ST80_amplitude = dataGridView1["lead10v", i].Value.ToString();
                error_return = error_message.ui_saved_message(ST80_amplitude);
                if (error_return != "")
                {
                    ST80_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "ST80_amplitude";
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = ST80_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = ST80_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Column 11, amplitude code "T_amplitude", the last value read from the grid; the
                // hidden twelfth column is not read.
                T_amplitude = dataGridView1["lead11v", i].Value.ToString();
                error_return = error_message.ui_saved_message(T_amplitude);
                if (error_return != "")
                {
                    T_amplitude = "";
                    if (Merr.ToString().IndexOf(error_return) == -1)
                    {
                        Merr = Merr.Append(error_return);
                    }
                }

                lead_code = "T_amplitude";
                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = T_amplitude; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = T_amplitude; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = T_amplitude; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = T_amplitude; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = T_amplitude; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = T_amplitude; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = T_amplitude; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = T_amplitude; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = T_amplitude; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = T_amplitude; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = T_amplitude; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = T_amplitude; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Writes the row itself, keyed by its lead code, with the eleven validated values.
                // Rejected ones hold "" and the last slot gets the null_string value.
                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, amplitude_code, general.eJetMicro_SystemVariable_null_string(), P1_amplitude, P2_amplitude, Q_amplitude, R_amplitude, S_amplitude, J_amplitude, ST20_amplitude, ST40_amplitude, ST60_amplitude, ST80_amplitude, T_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);
            }

            return Merr;
        }

        /// <summary>
        /// After confirmation, blanks the values of the displayed rows only, in both tables, using
        /// the builder for the current mode. The reload and the "Data Clear!" message happen only
        /// when the batch returns an empty string.
        /// </summary>
        private void ClearGridViewData()
        {
            // Answering No returns before any statement is built.
            if (MessageBox.Show("Confirm To Clear Current Displaying Data?", general.ToolName, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            ArrayList SQLarrays = new ArrayList();

            string table_name = CTS_CSE_HoldingCurrentSelectedValue.test01_TableName;

            if (table_name == "aid01_test")
            {
                this.DoClearGridViewDataTest(ref SQLarrays);
            }

            if (table_name == "aid01_test_transformation")
            {
                this.DoClearGridViewDataTestTransformation(ref SQLarrays);
            }

            if (DBfunc.DB_doCommandS((String[])SQLarrays.ToArray(typeof(string))) == "")
            {
                LoadGridViewData();

                MessageBox.Show("Data Clear!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Follows the layout of DoSaveDataGridTest, but every value is the empty string. For each
        /// displayed row and each of the twelve lead codes, the transformation slot for the row's
        /// amplitude gets "" and the other slots get the null_string value. The row's own
        /// aid01_test update then sets all twelve leads to "".
        /// </summary>
        private void DoClearGridViewDataTest(ref ArrayList SQLarrays)
        {
            String SQLstr = "";

            String aid = general.eJetMicro_SystemVariable_null_string();
            String wave_code = general.eJetMicro_SystemVariable_null_string();
            String record_line = general.eJetMicro_SystemVariable_null_string();
            String amplitude_code = general.eJetMicro_SystemVariable_null_string();
            String lead01v = general.eJetMicro_SystemVariable_null_string();
            String lead02v = general.eJetMicro_SystemVariable_null_string();
            String lead03v = general.eJetMicro_SystemVariable_null_string();
            String lead04v = general.eJetMicro_SystemVariable_null_string();
            String lead05v = general.eJetMicro_SystemVariable_null_string();
            String lead06v = general.eJetMicro_SystemVariable_null_string();
            String lead07v = general.eJetMicro_SystemVariable_null_string();
            String lead08v = general.eJetMicro_SystemVariable_null_string();
            String lead09v = general.eJetMicro_SystemVariable_null_string();
            String lead10v = general.eJetMicro_SystemVariable_null_string();
            String lead11v = general.eJetMicro_SystemVariable_null_string();
            String lead12v = general.eJetMicro_SystemVariable_null_string();

            String temp_value = "";
            String lead_code = "";
            // Only the rows of the current filter are visited, so hidden rows keep their values.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                wave_code = dataGridView1["wave_code", i].Value.ToString();
                record_line = dataGridView1["record_line", i].Value.ToString();
                amplitude_code = dataGridView1["amplitude_code", i].Value.ToString();

                // temp_value is set to "" again for each lead code, so every matched slot receives
                // "".
                temp_value = "";
                lead_code = "lead01v";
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

                // Uses the same amplitude-to-slot mapping as the save, so a clear affects the same
                // cells a save would write.
                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                // Keyed by wave_code, record_line and lead code "lead01v", as in the save.
                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Lead code "lead02v"; same steps as above.
                temp_value = "";
                lead_code = "lead02v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                temp_value = "";
                lead_code = "lead03v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Lead code "lead04v"; same steps as above.
                temp_value = "";
                lead_code = "lead04v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                temp_value = "";
                lead_code = "lead05v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                temp_value = "";
                lead_code = "lead06v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);
                // Lead code "lead07v"; same steps as above.
                temp_value = "";
                lead_code = "lead07v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }
                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                temp_value = "";
                lead_code = "lead08v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                temp_value = "";
                lead_code = "lead09v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Lead code "lead10v"; same steps as above.
                temp_value = "";
                lead_code = "lead10v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                temp_value = "";
                lead_code = "lead11v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // Lead code "lead12v". No amplitude maps to a twelfth slot, so this statement only
                // carries null_string values.
                temp_value = "";
                lead_code = "lead12v";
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

                if (amplitude_code == "P1_amplitude") { lead01v = temp_value; }
                if (amplitude_code == "P2_amplitude") { lead02v = temp_value; }
                if (amplitude_code == "Q_amplitude") { lead03v = temp_value; }
                if (amplitude_code == "R_amplitude") { lead04v = temp_value; }
                if (amplitude_code == "S_amplitude") { lead05v = temp_value; }
                if (amplitude_code == "J_amplitude") { lead06v = temp_value; }
                if (amplitude_code == "ST20_amplitude") { lead07v = temp_value; }
                if (amplitude_code == "ST40_amplitude") { lead08v = temp_value; }
                if (amplitude_code == "ST60_amplitude") { lead09v = temp_value; }
                if (amplitude_code == "ST80_amplitude") { lead10v = temp_value; }
                if (amplitude_code == "T_amplitude") { lead11v = temp_value; }

                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v);
                SQLarrays.Add(SQLstr);

                // temp_value is "" here, so all twelve lead values of the aid01_test row are set
                // to the empty string.
                SQLstr = db_aid01_test.update(aid, wave_code, record_line, amplitude_code, general.eJetMicro_SystemVariable_null_string(), temp_value, temp_value, temp_value, temp_value, temp_value, temp_value, temp_value, temp_value, temp_value, temp_value, temp_value, temp_value, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);
            }
        }

        /// <summary>
        /// Follows DoSaveDataGridTestTransformation with empty values. For each displayed row it
        /// adds eleven aid01_test updates, one per amplitude code, each putting "" into the lead
        /// slot named by the row's lead code. It then adds one transformation update that sets all
        /// eleven amplitudes to "".
        /// </summary>
        private void DoClearGridViewDataTestTransformation(ref ArrayList SQLarrays)
        {
            String SQLstr = "";

            String aid = general.eJetMicro_SystemVariable_null_string();
            String wave_code = general.eJetMicro_SystemVariable_null_string();
            String record_line = general.eJetMicro_SystemVariable_null_string();
            String amplitude_code = general.eJetMicro_SystemVariable_null_string();
            String P1_amplitude = general.eJetMicro_SystemVariable_null_string();
            String P2_amplitude = general.eJetMicro_SystemVariable_null_string();
            String Q_amplitude = general.eJetMicro_SystemVariable_null_string();
            String R_amplitude = general.eJetMicro_SystemVariable_null_string();
            String S_amplitude = general.eJetMicro_SystemVariable_null_string();
            String J_amplitude = general.eJetMicro_SystemVariable_null_string();
            String ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
            String ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
            String ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
            String ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
            String T_amplitude = general.eJetMicro_SystemVariable_null_string();

            String temp_value = "";
            String lead_code = "";

            String lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
            String lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                wave_code = dataGridView1["wave_code", i].Value.ToString();
                record_line = dataGridView1["record_line", i].Value.ToString();
                amplitude_code = dataGridView1["amplitude_code", i].Value.ToString();
                // The amplitude variables are set to "" one by one below, and all eleven are "" by
                // the time the final transformation update is built.
                temp_value = "";
                P1_amplitude = "";

                lead_code = "P1_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                // For example, a row with lead code "lead09v" puts "" into the ninth slot, and
                // every other slot keeps the null_string value.
                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                // Keyed by wave_code, record_line and amplitude code "P1_amplitude", as in the
                // save.
                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                P2_amplitude = "";
                lead_code = "P2_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Amplitude code "Q_amplitude"; same steps as above.
                Q_amplitude = "";
                lead_code = "Q_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                R_amplitude = "";
                lead_code = "R_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                S_amplitude = "";
                lead_code = "S_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Amplitude code "J_amplitude"; same steps as above.
                J_amplitude = "";
                lead_code = "J_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                ST20_amplitude = "";
                lead_code = "ST20_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);
                ST40_amplitude = "";
                lead_code = "ST40_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Amplitude code "ST60_amplitude"; same steps as above.
                ST60_amplitude = "";
                lead_code = "ST60_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                ST80_amplitude = "";
                lead_code = "ST80_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Amplitude code "T_amplitude", the last of the eleven.
                T_amplitude = "";
                lead_code = "T_amplitude";

                lead01v_P1_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead02v_P2_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead03v_Q_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead04v_R_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead05v_S_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead06v_J_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead07v_ST20_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead08v_ST40_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead09v_ST60_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead10v_ST80_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead11v_T_amplitude = general.eJetMicro_SystemVariable_null_string();
                lead12v_empty_amplitude = general.eJetMicro_SystemVariable_null_string();

                if (amplitude_code == "lead01v") { lead01v_P1_amplitude = temp_value; }
                if (amplitude_code == "lead02v") { lead02v_P2_amplitude = temp_value; }
                if (amplitude_code == "lead03v") { lead03v_Q_amplitude = temp_value; }
                if (amplitude_code == "lead04v") { lead04v_R_amplitude = temp_value; }
                if (amplitude_code == "lead05v") { lead05v_S_amplitude = temp_value; }
                if (amplitude_code == "lead06v") { lead06v_J_amplitude = temp_value; }
                if (amplitude_code == "lead07v") { lead07v_ST20_amplitude = temp_value; }
                if (amplitude_code == "lead08v") { lead08v_ST40_amplitude = temp_value; }
                if (amplitude_code == "lead09v") { lead09v_ST60_amplitude = temp_value; }
                if (amplitude_code == "lead10v") { lead10v_ST80_amplitude = temp_value; }
                if (amplitude_code == "lead11v") { lead11v_T_amplitude = temp_value; }
                if (amplitude_code == "lead12v") { lead12v_empty_amplitude = temp_value; }

                SQLstr = db_aid01_test.update(aid, wave_code, record_line, lead_code, general.eJetMicro_SystemVariable_null_string(), lead01v_P1_amplitude, lead02v_P2_amplitude, lead03v_Q_amplitude, lead04v_R_amplitude, lead05v_S_amplitude, lead06v_J_amplitude, lead07v_ST20_amplitude, lead08v_ST40_amplitude, lead09v_ST60_amplitude, lead10v_ST80_amplitude, lead11v_T_amplitude, lead12v_empty_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);

                // Blanks all eleven amplitude fields of the transformation row; the last slot gets
                // the null_string value.
                SQLstr = db_aid01_test_transformation.update(aid, wave_code, record_line, amplitude_code, general.eJetMicro_SystemVariable_null_string(), P1_amplitude, P2_amplitude, Q_amplitude, R_amplitude, S_amplitude, J_amplitude, ST20_amplitude, ST40_amplitude, ST60_amplitude, ST80_amplitude, T_amplitude, general.eJetMicro_SystemVariable_null_string());
                SQLarrays.Add(SQLstr);
            }
        }

        /// <summary>
        /// Rebuilds the row headers and cell colours after each binding or cell edit. It runs the
        /// current search query again and uses its row i for grid row i, so the query must return
        /// the rows in the same order as the bound view. Blank text cells turn light blue, other
        /// non-numeric text turns yellow, and numbers turn ghost white, or pink when the warning
        /// check fails.
        /// </summary>
        private void RunDataBindingCompleteEvent()
        {
            // Reset for each pass, so the count describes only the rows now shown.
            abnormal_count = 0;
            var waveCode = "";
            var amplitCode = "";
            var genType = "";
            var lineNum = "";
            if (comboWaveformRecord.SelectedValue != null)
            {
                waveCode = comboWaveformRecord.SelectedValue.ToString();
            }

            if (comboAmplitude.SelectedValue != null)
            {
                amplitCode = comboAmplitude.SelectedValue.ToString();
            }

            if (radioDigital.Checked == true)
            {
                genType = "Digital";
            }
            if (radioAnalog.Checked == true)
            {
                genType = "Analog";
            }

            if (comboAnalogRecordLine.SelectedValue != null)
            {
                lineNum = comboAnalogRecordLine.SelectedValue.ToString();
            }

            // Builds the same query as GetTestingDataQueryFilter from the same inputs and picks
            // the name column for the mode: amplitude_type_name for aid01_test, lead_type_name for
            // the transformation table.
            string SQLstr = "";
            string title_colHeader_Name = "";

            string table_name = CTS_CSE_HoldingCurrentSelectedValue.test01_TableName;

            switch (table_name)
            {
                case "aid01_test":

                    SQLstr = db_aid01_test.test_search(waveCode, amplitCode, genType, lineNum);
                    title_colHeader_Name = "amplitude_type_name";
                    break;

                case "aid01_test_transformation":

                    SQLstr = db_aid01_test_transformation.test_search(waveCode, amplitCode, genType, lineNum);
                    title_colHeader_Name = "lead_type_name";
                    break;
            }

            DataView sample_dv = DBfunc.db_getDV(SQLstr);
            // Users cannot add or delete rows, so the grid row count matches the query's row
            // count.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // The header is the wave code in brackets, then "[Record n]" in Analog mode only,
                // then the type name. For example, Analog, wave W1, record 2 and name "R" give a
                // header like "[W1] [Record 2] R" with extra spaces.
                String rcd_num = "  [Record " + DBfunc.DBNull_str(sample_dv[i]["record_line"], "") + "]   ";
                String wave_code = " [" + DBfunc.DBNull_str(sample_dv[i]["wave_code"], "") + "] ";
                if (radioDigital.Checked == true)
                {
                    rcd_num = "";
                }

                String title = wave_code + rcd_num + DBfunc.DBNull_str(sample_dv[i][title_colHeader_Name], "");
                this.dataGridView1.Rows[i].HeaderCell.Value = title;
            }
            // Visits every column, hidden key columns included. The lead-range checks below keep
            // the warning test to the measurement columns.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                for (int k = 0; k < this.dataGridView1.Columns.Count; k++)
                {
                    // general.IsNumeric decides the colour class. Non-numeric cells never reach
                    // the standard check.
                    if (general.IsNumeric(this.dataGridView1.Rows[i].Cells[k].Value.ToString()) != true)
                    {
                        if (this.dataGridView1.Rows[i].Cells[k].Value.ToString().Trim() == "")
                        {
                            this.dataGridView1.Rows[i].Cells[k].Style.BackColor = Color.LightBlue;
                        }
                        else
                        {
                            this.dataGridView1.Rows[i].Cells[k].Style.BackColor = Color.Yellow;
                        }
                    }
                    else
                    {
                        this.dataGridView1.Rows[i].Cells[k].Style.BackColor = Color.GhostWhite;
                        string wave_code = DBfunc.DBNull_str(sample_dv[i]["wave_code"], "");
                        // Only reached for numeric text, so the conversion is applied to a value
                        // that IsNumeric accepted.
                        decimal v = Convert.ToDecimal(this.dataGridView1.Rows[i].Cells[k].Value.ToString());

                        table_name = CTS_CSE_HoldingCurrentSelectedValue.test01_TableName;
                        switch (table_name)
                        {
                            case ("aid01_test"):
                                string amplitude_code = DBfunc.DBNull_str(sample_dv[i]["amplitude_code"], "");
                                // Column k holds lead k + 1 in this mode. For example, column 0 is
                                // lead 1 and column 11 is lead 12. Hidden columns give a lead of
                                // 13 or more and are skipped.
                                int Lead = k + 1;
                                if ((this.chk_warning_color.Checked == true) && (Lead <= 12) && (Lead >= 1))
                                {
                                    bool if_normal = check_if_value_normal(wave_code, amplitude_code, Lead, v);
                                    if (if_normal == false)
                                    {
                                        this.dataGridView1.Rows[i].Cells[k].Style.BackColor = Color.Pink;
                                        abnormal_count = abnormal_count + 1;
                                    }
                                }
                                break;

                            case ("aid01_test_transformation"):
                                // In this mode column k holds the (k + 1)th amplitude, so the
                                // column picks the amplitude code and the row's lead code picks
                                // the lead.
                                int src_lead = k + 1;
                                string src_amplitude_code = "";
                                if (src_lead == 1) { src_amplitude_code = "P1_amplitude"; }
                                if (src_lead == 2) { src_amplitude_code = "P2_amplitude"; }
                                if (src_lead == 3) { src_amplitude_code = "Q_amplitude"; }
                                if (src_lead == 4) { src_amplitude_code = "R_amplitude"; }
                                if (src_lead == 5) { src_amplitude_code = "S_amplitude"; }
                                if (src_lead == 6) { src_amplitude_code = "J_amplitude"; }
                                if (src_lead == 7) { src_amplitude_code = "ST20_amplitude"; }
                                if (src_lead == 8) { src_amplitude_code = "ST40_amplitude"; }
                                if (src_lead == 9) { src_amplitude_code = "ST60_amplitude"; }
                                if (src_lead == 10) { src_amplitude_code = "ST80_amplitude"; }
                                if (src_lead == 11) { src_amplitude_code = "T_amplitude"; }

                                // Strips "lead0", then "lead", then "v" from the row's lead code.
                                // For example, "lead05v" becomes "5" and "lead12v" becomes "12".
                                // This runs for every numeric cell of the row, including hidden
                                // ones.
                                int target_Lead = Convert.ToInt32(this.dataGridView1.Rows[i].Cells["amplitude_code"].Value.ToString().Replace("lead0", "").Replace("lead", "").Replace("v", ""));

                                // Only the eleven amplitude columns are checked. The hidden
                                // twelfth column gives src_lead 12 and is skipped.
                                if ((this.chk_warning_color.Checked == true) && (src_lead <= 11) && (src_lead >= 1))
                                {
                                    bool if_normal = check_if_value_normal(wave_code, src_amplitude_code, target_Lead, v);
                                    if (if_normal == false)
                                    {
                                        this.dataGridView1.Rows[i].Cells[k].Style.BackColor = Color.Pink;
                                        abnormal_count = abnormal_count + 1;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the saved rows of the current filter for gaps. Each aid01_test row must be all
        /// blank or all filled across its lead columns. In transformation mode, each amplitude must
        /// be blank or filled the same way across every lead row of a wave and record pair. When
        /// IsExcluded is set, the columns at indices 2 to 5 are left out. No rows at all counts as
        /// complete.
        /// </summary>
        private bool CheckInputDataComplete()
        {
            DataView dv = DBfunc.db_getDV(GetTestingDataQueryFilter());
            var columnNames = new string[] { };
            if (IsTransformation)
            {
                columnNames = new[] { "P1_amplitude",
                    "P2_amplitude",
                    "Q_amplitude",
                    "R_amplitude",
                    "S_amplitude",
                    "J_amplitude",
                    "ST20_amplitude",
                    "ST40_amplitude",
                    "ST60_amplitude",
                    "ST80_amplitude",
                    "T_amplitude" };
                // Remembers, for each wave, record and amplitude, whether the first row seen had
                // it blank. Every later row with the same key must match.
                var dropFlgs = new System.Collections.Generic.Dictionary<string, bool>();
                for (int i = 0; i < dv.Count; i++)
                {
                    // Substring(4, 2) takes the two digits of a lead code. For example, "lead05v"
                    // gives 5, index 4, which is excluded, while "lead07v" gives index 6 and is
                    // kept.
                    if (IsExcluded && IsExcludedColIdx(Convert.ToInt32(dv[i]["lead_code"].ToString().Substring(4, 2)) - 1))
                    {
                        continue;
                    }
                    foreach (var name in columnNames)
                    {
                        // For example, if W1 record 1 has P1 filled on lead01v but blank on
                        // lead02v, the two values under key "W1 1 P1_amplitude" differ and the
                        // check fails.
                        var key = dv[i]["wave_code"] + " " + dv[i]["record_line"] + " " + name;
                        var dropFlg = string.IsNullOrEmpty(DBfunc.DBNull_str(dv[i][name], ""));
                        if (!dropFlgs.ContainsKey(key))
                        {
                            dropFlgs[key] = dropFlg;
                        }
                        if (dropFlgs[key] != dropFlg)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Builds lead01v to lead12v with the two-digit "00" format. For example, i = 8
                // gives "lead09v".
                columnNames = new string[12];
                for (int i = 0; i < columnNames.Length; i++)
                {
                    columnNames[i] = string.Format("lead{0:00}v", i + 1);
                }

                for (int i = 0; i < dv.Count; i++)
                {
                    // The expected state comes from lead01v, which IsExcludedColIdx never
                    // excludes. For example, lead01v "3" with lead02v "" fails.
                    var dropFlg = string.IsNullOrEmpty(DBfunc.DBNull_str(dv[i][columnNames[0]], ""));
                    for (int j = 0; j < columnNames.Length; ++j)
                    {
                        if (!IsExcluded || !IsExcludedColIdx(j))
                        {
                            if (string.IsNullOrEmpty(DBfunc.DBNull_str(dv[i][columnNames[j]], "")) != dropFlg)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// True only in transformation mode, as the shared table name decides.
        /// </summary>
        private bool IsTransformation { get { return CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test_transformation"; } }

        /// <summary>
        /// Loads the result page with master id "1" and no measurement code. It does not switch
        /// panels, so the page shows only once the result panel is visible.
        /// </summary>
        private void onDebugGetResultAnalogClick(object sender, EventArgs e)
        {
            String testing_master_aid = "1";

            string http_path = general.http_start_location() + "?testing_master_aid=" + testing_master_aid;

            if (general.IsNumeric(testing_master_aid))
            {
                this.webBrowserResult.DocumentText = ""; //clear web browser
                this.webBrowserResult.Navigate(http_path);
            }
        }

        private void onGetTestingResultClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the data panel again and notifies the host through DataVisibleChanged.
        /// </summary>
        private void onCloseTestingResultClick(object sender, EventArgs e)
        {
            IsDataVisible = true;
        }

        /// <summary>
        /// MouseDown fires before the click changes Checked, so the grid is saved while it still
        /// shows the old mode. Setting Checked then fires the CheckedChanged handlers, which
        /// reload. The record line returns to "All" and the analog-only controls are hidden.
        /// </summary>
        private void onDigitalMouseDown(object sender, MouseEventArgs e)
        {
            this.SaveGridViewData(false);
            this.radioDigital.Checked = true;
            this.radioAnalog.Checked = false;
            this.comboAnalogRecordLine.SelectedIndex = 0;
            this.comboAnalogRecordLine.Visible = false;
            this.combAnalogResultType.Visible = false;
            this.btnResultMethodHelp.Visible = false;
        }

        /// <summary>
        /// Same as the Digital handler, but it shows the record line combo, the result type combo
        /// and the method help button used only in Analog mode.
        /// </summary>
        private void onAnalogMouseDown(object sender, MouseEventArgs e)
        {
            this.SaveGridViewData(false);
            this.radioAnalog.Checked = true;
            this.radioDigital.Checked = false;
            this.comboAnalogRecordLine.SelectedIndex = 0;
            this.comboAnalogRecordLine.Visible = true;
            this.combAnalogResultType.Visible = true;
            this.btnResultMethodHelp.Visible = true;
        }

        /// <summary>
        /// Switching modes fires CheckedChanged on both radio buttons, one for losing the check and
        /// one for gaining it, so the grid loads twice per switch.
        /// </summary>
        private void onDigitalCheckedChanged(object sender, EventArgs e)
        {
            this.LoadGridViewData();
        }

        private void onAnalogCheckedChanged(object sender, EventArgs e)
        {
            this.LoadGridViewData();
        }

        private void onResultMethodHelpClick(object sender, EventArgs e)
        {
            eJet_form_helpbrowser.Show("ResultMethod_Help");
        }

        private void onClearDataClick(object sender, EventArgs e)
        {
        }

        private void onReportHelpClick(object sender, EventArgs e)
        {
            eJet_form_helpbrowser.Show("Report_Help");
        }

        /// <summary>
        /// Also attached to comboAmplitude and comboAnalogRecordLine. Saving on MouseDown stores
        /// edits before a new selection reloads the grid and replaces the bound rows.
        /// </summary>
        private void onWaveformRecordMouseDown(object sender, MouseEventArgs e)
        {
            this.SaveGridViewData(false);
        }

        /// <summary>
        /// Any change of the measurement filter reloads the grid for the new selection.
        /// </summary>
        private void onAmplitudeSelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadGridViewData();
        }

        private void onRecordLineSelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadGridViewData();
        }

        private void onWaveformCodeSelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadGridViewData();
        }

        /// <summary>
        /// Saves in the current mode, then toggles the shared table name between aid01_test and
        /// aid01_test_transformation. It remaps the columns, refills the measurement combo, which
        /// reloads, and loads once more.
        /// </summary>
        private void onSwitchCoulmnRowClick(object sender, EventArgs e)
        {
            this.SaveGridViewData(false);
            bool execute_flag = false;

            // execute_flag lets only one branch act. Without it, the second test would see the
            // name the first branch just set and switch straight back.
            if (execute_flag == false)
            {
                if (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test")
                {
                    CTS_CSE_HoldingCurrentSelectedValue.test01_TableName = "aid01_test_transformation";
                    execute_flag = true;
                }
            }

            if (execute_flag == false)
            {
                if (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName == "aid01_test_transformation")
                {
                    CTS_CSE_HoldingCurrentSelectedValue.test01_TableName = "aid01_test";
                    execute_flag = true;
                }
            }

            this.switch_datagrid_columnName();
            this.InitAmplitudeCombo();
            this.LoadGridViewData();
        }

        /// <summary>
        /// Writes an HTML report with the .rtf extension into the chosen folder. It holds the
        /// summary, one transformation section per wave code and one section per amplitude code.
        /// The file name is a fixed prefix, the shared test name and a 12-digit timestamp in
        /// yyMMddHHmmss form.
        /// </summary>
        private void onExportResultReportClick(object sender, EventArgs e)
        {
            if (this.folderBrowserDialogExport.ShowDialog() == DialogResult.OK)
            {
                string folderName = this.folderBrowserDialogExport.SelectedPath;
                string fileName = "MivoZa" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + System.DateTime.Now.ToString("yyMMddHHmmss");
                string userDate = dateTimePicker1.Value.ToString("MM/dd/yyyy");

                StringBuilder mystF = new StringBuilder();

                // The html element declares namespaces for Office markup around the report body.
                mystF.Append("<html xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:word\" xmlns=\"http://www.w3.org/TR/REC-html40\">");
                mystF.Append("\r\n");
                mystF.Append("<head>\r\n");
                mystF.Append("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n");
                mystF.Append("<title>MivoZa Reports</title>\r\n");
                mystF.Append("<style type='text/css'>\r\n");
                mystF.Append(HtmlCss.getCSS_forReport());
                mystF.Append("</style>\r\n");
                mystF.Append("</head><body><div  class='LandscapeDiv'>\r\n");
                mystF.Append(aid01_test_report.getHtmlSummary("", true, userDate));
                mystF.Append("<br/><br/><br/>");

                // Unlike the combo list, this query has no type_code filter; 'CAL50000' is left
                // out unless NeedTestCAL50000 is set.
                string SQLstr = " select * from wave_code order by sequence ";
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    SQLstr = " select * from wave_code  where wave_code <> 'CAL50000'  order by sequence ";
                }

                DataView wave_code_dv = DBfunc.db_getDV(SQLstr);
                for (int i = 0; i < wave_code_dv.Count; i++)
                {
                    String wave_code = DBfunc.DBNull_str(wave_code_dv[i]["wave_code"], "");
                    mystF.Append(aid01_test_report.get_html_master_line_report_Trsnfomation(wave_code, "", true, userDate));
                    mystF.Append("<br/><br/><br/>");
                }

                DataView amplitude_code_dv = DBfunc.db_getDV(" select * from amplitude_code order by sequence ");
                for (int j = 0; j < amplitude_code_dv.Count; j++)
                {
                    String amplitude_code = DBfunc.DBNull_str(amplitude_code_dv[j]["amplitude_code"], "");
                    // Uses the report type stored by the last onCompare. A Digital run leaves it
                    // empty.
                    bool every_record = CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type == "individual2";
                    for (int every = (every_record ? 1 : 0); every <= (every_record ? 5 : 0); every++)
                    {
                        mystF.Append(aid01_test_report.get_html_master_line_report(amplitude_code, "", every.ToString(), true, userDate));
                        mystF.Append("<br/><br/><br/>");
                    }
                }
                mystF.Append("</body></html>\r\n");

                // A StreamWriter built from a path writes UTF-8, which matches the charset
                // declared in the page head.
                StreamWriter myf = new StreamWriter(folderName + "\\" + fileName + ".rtf");
                myf.WriteLine(mystF.ToString());
                myf.Close();

                MessageBox.Show("Testing Result has been exported!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Recolours after each edit, so a changed value gets its colour and warning check straight
        /// away.
        /// </summary>
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.RunDataBindingCompleteEvent();
        }

        /// <summary>
        /// Notifies the host of every cell change, including changes made while the grid is bound.
        /// </summary>
        private void onDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (DataGridViewValueChanged != null)
            {
                DataGridViewValueChanged();
            }
        }
        #endregion

        /// <summary>
        /// Releases the components container, which holds timer1.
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
        /// Builds the layout. The grid does not let users add, delete or resize rows, and its lead
        /// columns accept 8 characters and cannot be sorted. timer1 starts enabled at 1500 ms, and
        /// radioDigital starts checked. The developer group box and the result panel start hidden,
        /// and the data and result panels both fill the control. The three filter combos share one
        /// MouseDown handler that saves before a selection changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead01vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead02vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead03vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead04vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead05vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead06vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead07vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead08vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead09vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead10vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead11vStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lead12vStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ejet_uu_aid_01_ctrl));
            this.btn_developer_build_data = new Button();
            this.dataGridView1 = new DataGridView();
            this.lead01v = new DataGridViewTextBoxColumn();
            this.lead02v = new DataGridViewTextBoxColumn();
            this.lead03v = new DataGridViewTextBoxColumn();
            this.lead04v = new DataGridViewTextBoxColumn();
            this.lead05v = new DataGridViewTextBoxColumn();
            this.lead06v = new DataGridViewTextBoxColumn();
            this.lead07v = new DataGridViewTextBoxColumn();
            this.lead08v = new DataGridViewTextBoxColumn();
            this.lead09v = new DataGridViewTextBoxColumn();
            this.lead10v = new DataGridViewTextBoxColumn();
            this.lead11v = new DataGridViewTextBoxColumn();
            this.lead12v = new DataGridViewTextBoxColumn();
            this.record_line = new DataGridViewTextBoxColumn();
            this.wave_code = new DataGridViewTextBoxColumn();
            this.amplitude_code = new DataGridViewTextBoxColumn();
            this.amplitude_type_name = new DataGridViewTextBoxColumn();
            this.aid = new DataGridViewTextBoxColumn();
            this.sequence = new DataGridViewTextBoxColumn();
            this.comboWaveformRecord = new ComboBox();
            this.radioDigital = new RadioButton();
            this.radioAnalog = new RadioButton();
            this.btn_create_testing_data = new Button();
            this.get_testing_result_analog = new Button();
            this.groupBox1 = new GroupBox();
            this.button2 = new Button();
            this.button1 = new Button();
            this.btn_insert_aid01_test_result_master_line = new Button();
            this.webBrowserResult = new WebBrowser();
            this.btn_close_testing_result = new Button();
            this.panelResult = new Panel();
            this.panelResultTop = new Panel();
            this.dateTimePicker1 = new DateTimePicker();
            this.btnReportHelp = new Button();
            this.btn_export_report = new Button();
            this.comboAmplitude = new ComboBox();
            this.comboAnalogRecordLine = new ComboBox();
            this.timer1 = new Timer(this.components);
            this.chk_warning_color = new CheckBox();
            this.folderBrowserDialogExport = new FolderBrowserDialog();
            this.btn_switch_coulmn_row = new Button();
            this.combAnalogResultType = new ComboBox();
            this.btnResultMethodHelp = new Button();
            this.panelData = new Panel();
            this.panelDataBottom = new Panel();
            this.panelDataTop = new Panel();
            this.checkBox_exclude = new CheckBox();
            this.labelFilterMeasurement = new Label();
            this.labelFilterRecord = new Label();
            this.ejet_form_information1 = new ejet_form_information();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panelResult.SuspendLayout();
            this.panelResultTop.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelDataBottom.SuspendLayout();
            this.panelDataTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_developer_build_data
            // 
            this.btn_developer_build_data.Location = new Point(6, 24);
            this.btn_developer_build_data.Name = "btn_developer_build_data";
            this.btn_developer_build_data.Size = new Size(141, 27);
            this.btn_developer_build_data.TabIndex = 0;
            this.btn_developer_build_data.Text = "insert aid01_test rowdata";
            this.btn_developer_build_data.UseVisualStyleBackColor = true;
            this.btn_developer_build_data.Click += new EventHandler(this.btn_developer_build_data_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.AliceBlue;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Arial", 8.25F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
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
            this.record_line,
            this.wave_code,
            this.amplitude_code,
            this.amplitude_type_name,
            this.aid,
            this.sequence});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 250;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new Size(1101, 577);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.onDataGridViewCellEndEdit);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.onDataGridViewCellValueChanged);
            this.dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // lead01v
            // 
            this.lead01v.DataPropertyName = "lead01v";
            lead01vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead01v.DefaultCellStyle = lead01vStyle;
            this.lead01v.HeaderText = "I";
            this.lead01v.MaxInputLength = 8;
            this.lead01v.MinimumWidth = 6;
            this.lead01v.Name = "lead01v";
            this.lead01v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead01v.Width = 60;
            // 
            // lead02v
            // 
            this.lead02v.DataPropertyName = "lead02v";
            lead02vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead02v.DefaultCellStyle = lead02vStyle;
            this.lead02v.HeaderText = "II";
            this.lead02v.MaxInputLength = 8;
            this.lead02v.MinimumWidth = 6;
            this.lead02v.Name = "lead02v";
            this.lead02v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead02v.Width = 60;
            // 
            // lead03v
            // 
            this.lead03v.DataPropertyName = "lead03v";
            lead03vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead03v.DefaultCellStyle = lead03vStyle;
            this.lead03v.HeaderText = "III";
            this.lead03v.MaxInputLength = 8;
            this.lead03v.MinimumWidth = 6;
            this.lead03v.Name = "lead03v";
            this.lead03v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead03v.Width = 60;
            // 
            // lead04v
            // 
            this.lead04v.DataPropertyName = "lead04v";
            lead04vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead04v.DefaultCellStyle = lead04vStyle;
            this.lead04v.HeaderText = "aVR";
            this.lead04v.MaxInputLength = 8;
            this.lead04v.MinimumWidth = 6;
            this.lead04v.Name = "lead04v";
            this.lead04v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead04v.Width = 60;
            // 
            // lead05v
            // 
            this.lead05v.DataPropertyName = "lead05v";
            lead05vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead05v.DefaultCellStyle = lead05vStyle;
            this.lead05v.HeaderText = "aVL";
            this.lead05v.MaxInputLength = 8;
            this.lead05v.MinimumWidth = 6;
            this.lead05v.Name = "lead05v";
            this.lead05v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead05v.Width = 60;
            // 
            // lead06v
            // 
            this.lead06v.DataPropertyName = "lead06v";
            lead06vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead06v.DefaultCellStyle = lead06vStyle;
            this.lead06v.HeaderText = "aVF";
            this.lead06v.MaxInputLength = 8;
            this.lead06v.MinimumWidth = 6;
            this.lead06v.Name = "lead06v";
            this.lead06v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead06v.Width = 60;
            // 
            // lead07v
            // 
            this.lead07v.DataPropertyName = "lead07v";
            lead07vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead07v.DefaultCellStyle = lead07vStyle;
            this.lead07v.HeaderText = "V1";
            this.lead07v.MaxInputLength = 8;
            this.lead07v.MinimumWidth = 6;
            this.lead07v.Name = "lead07v";
            this.lead07v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead07v.Width = 60;
            // 
            // lead08v
            // 
            this.lead08v.DataPropertyName = "lead08v";
            lead08vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead08v.DefaultCellStyle = lead08vStyle;
            this.lead08v.HeaderText = "V2";
            this.lead08v.MaxInputLength = 8;
            this.lead08v.MinimumWidth = 6;
            this.lead08v.Name = "lead08v";
            this.lead08v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead08v.Width = 60;
            // 
            // lead09v
            // 
            this.lead09v.DataPropertyName = "lead09v";
            lead09vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead09v.DefaultCellStyle = lead09vStyle;
            this.lead09v.HeaderText = "V3";
            this.lead09v.MaxInputLength = 8;
            this.lead09v.MinimumWidth = 6;
            this.lead09v.Name = "lead09v";
            this.lead09v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead09v.Width = 60;
            // 
            // lead10v
            // 
            this.lead10v.DataPropertyName = "lead10v";
            lead10vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead10v.DefaultCellStyle = lead10vStyle;
            this.lead10v.HeaderText = "V4";
            this.lead10v.MaxInputLength = 8;
            this.lead10v.MinimumWidth = 6;
            this.lead10v.Name = "lead10v";
            this.lead10v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead10v.Width = 60;
            // 
            // lead11v
            // 
            this.lead11v.DataPropertyName = "lead11v";
            lead11vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead11v.DefaultCellStyle = lead11vStyle;
            this.lead11v.HeaderText = "V5";
            this.lead11v.MaxInputLength = 8;
            this.lead11v.MinimumWidth = 6;
            this.lead11v.Name = "lead11v";
            this.lead11v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead11v.Width = 60;
            // 
            // lead12v
            // 
            this.lead12v.DataPropertyName = "lead12v";
            lead12vStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.lead12v.DefaultCellStyle = lead12vStyle;
            this.lead12v.HeaderText = "V6";
            this.lead12v.MaxInputLength = 8;
            this.lead12v.MinimumWidth = 6;
            this.lead12v.Name = "lead12v";
            this.lead12v.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lead12v.Width = 60;
            // 
            // record_line
            // 
            this.record_line.DataPropertyName = "record_line";
            this.record_line.HeaderText = "record_line";
            this.record_line.MinimumWidth = 6;
            this.record_line.Name = "record_line";
            this.record_line.Visible = false;
            this.record_line.Width = 125;
            // 
            // wave_code
            // 
            this.wave_code.DataPropertyName = "wave_code";
            this.wave_code.HeaderText = "wave_code";
            this.wave_code.MinimumWidth = 6;
            this.wave_code.Name = "wave_code";
            this.wave_code.Visible = false;
            this.wave_code.Width = 125;
            // 
            // amplitude_code
            // 
            this.amplitude_code.DataPropertyName = "amplitude_code";
            this.amplitude_code.HeaderText = "amplitude_code";
            this.amplitude_code.MinimumWidth = 6;
            this.amplitude_code.Name = "amplitude_code";
            this.amplitude_code.Visible = false;
            this.amplitude_code.Width = 125;
            // 
            // amplitude_type_name
            // 
            this.amplitude_type_name.DataPropertyName = "amplitude_type_name";
            this.amplitude_type_name.HeaderText = "amplitude_type_name";
            this.amplitude_type_name.MinimumWidth = 6;
            this.amplitude_type_name.Name = "amplitude_type_name";
            this.amplitude_type_name.Visible = false;
            this.amplitude_type_name.Width = 125;
            // 
            // aid
            // 
            this.aid.DataPropertyName = "aid";
            this.aid.HeaderText = "aid";
            this.aid.MinimumWidth = 6;
            this.aid.Name = "aid";
            this.aid.Visible = false;
            this.aid.Width = 125;
            // 
            // sequence
            // 
            this.sequence.DataPropertyName = "sequence";
            this.sequence.HeaderText = "sequence";
            this.sequence.MinimumWidth = 6;
            this.sequence.Name = "sequence";
            this.sequence.Visible = false;
            this.sequence.Width = 125;
            // 
            // comboWaveformRecord
            // 
            this.comboWaveformRecord.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboWaveformRecord.Font = new Font("Arial", 8.25F);
            this.comboWaveformRecord.FormattingEnabled = true;
            this.comboWaveformRecord.Location = new Point(60, 3);
            this.comboWaveformRecord.Name = "comboWaveformRecord";
            this.comboWaveformRecord.Size = new Size(100, 22);
            this.comboWaveformRecord.TabIndex = 2;
            this.comboWaveformRecord.SelectedIndexChanged += new EventHandler(this.onWaveformCodeSelectedIndexChanged);
            this.comboWaveformRecord.MouseDown += new MouseEventHandler(this.onWaveformRecordMouseDown);
            // 
            // radioDigital
            // 
            this.radioDigital.AutoSize = true;
            this.radioDigital.Checked = true;
            this.radioDigital.Font = new Font("Arial", 8.25F);
            this.radioDigital.Location = new Point(357, 5);
            this.radioDigital.Name = "radioDigital";
            this.radioDigital.Size = new Size(53, 18);
            this.radioDigital.TabIndex = 4;
            this.radioDigital.TabStop = true;
            this.radioDigital.Text = "Digital";
            this.radioDigital.UseVisualStyleBackColor = true;
            this.radioDigital.CheckedChanged += new EventHandler(this.onDigitalCheckedChanged);
            this.radioDigital.MouseDown += new MouseEventHandler(this.onDigitalMouseDown);
            // 
            // radioAnalog
            // 
            this.radioAnalog.AutoSize = true;
            this.radioAnalog.Font = new Font("Arial", 8.25F);
            this.radioAnalog.Location = new Point(416, 5);
            this.radioAnalog.Name = "radioAnalog";
            this.radioAnalog.Size = new Size(59, 18);
            this.radioAnalog.TabIndex = 4;
            this.radioAnalog.Text = "Analog";
            this.radioAnalog.UseVisualStyleBackColor = true;
            this.radioAnalog.CheckedChanged += new EventHandler(this.onAnalogCheckedChanged);
            this.radioAnalog.MouseDown += new MouseEventHandler(this.onAnalogMouseDown);
            // 
            // btn_create_testing_data
            // 
            this.btn_create_testing_data.Location = new Point(153, 24);
            this.btn_create_testing_data.Name = "btn_create_testing_data";
            this.btn_create_testing_data.Size = new Size(180, 27);
            this.btn_create_testing_data.TabIndex = 5;
            this.btn_create_testing_data.Text = "update random input aid01_test value";
            this.btn_create_testing_data.UseVisualStyleBackColor = true;
            this.btn_create_testing_data.Click += new EventHandler(this.btn_create_testing_data_Click);
            // 
            // get_testing_result_analog
            // 
            this.get_testing_result_analog.Location = new Point(223, 59);
            this.get_testing_result_analog.Name = "get_testing_result_analog";
            this.get_testing_result_analog.Size = new Size(156, 27);
            this.get_testing_result_analog.TabIndex = 6;
            this.get_testing_result_analog.Text = "Get comparison result Analog";
            this.get_testing_result_analog.UseVisualStyleBackColor = true;
            this.get_testing_result_analog.Click += new EventHandler(this.onDebugGetResultAnalogClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btn_insert_aid01_test_result_master_line);
            this.groupBox1.Controls.Add(this.btn_developer_build_data);
            this.groupBox1.Controls.Add(this.btn_create_testing_data);
            this.groupBox1.Controls.Add(this.get_testing_result_analog);
            this.groupBox1.Location = new Point(192, 184);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(396, 154);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vendor developer only ";
            this.groupBox1.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new Point(7, 92);
            this.button2.Name = "button2";
            this.button2.Size = new Size(235, 23);
            this.button2.TabIndex = 16;
            this.button2.Text = "update [aid01_test_standard] for j ampitude";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(7, 121);
            this.button1.Name = "button1";
            this.button1.Size = new Size(235, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "create aid01_test_transformation";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btn_insert_aid01_test_result_master_line
            // 
            this.btn_insert_aid01_test_result_master_line.Location = new Point(7, 59);
            this.btn_insert_aid01_test_result_master_line.Name = "btn_insert_aid01_test_result_master_line";
            this.btn_insert_aid01_test_result_master_line.Size = new Size(210, 27);
            this.btn_insert_aid01_test_result_master_line.TabIndex = 6;
            this.btn_insert_aid01_test_result_master_line.Text = "insert_aid01_test_result_master_line";
            this.btn_insert_aid01_test_result_master_line.UseVisualStyleBackColor = true;
            this.btn_insert_aid01_test_result_master_line.Click += new EventHandler(this.btn_insert_aid01_test_result_master_line_Click);
            // 
            // webBrowserResult
            // 
            this.webBrowserResult.Dock = DockStyle.Fill;
            this.webBrowserResult.Location = new Point(0, 30);
            this.webBrowserResult.MinimumSize = new Size(20, 23);
            this.webBrowserResult.Name = "webBrowserResult";
            this.webBrowserResult.Size = new Size(1097, 603);
            this.webBrowserResult.TabIndex = 8;
            // 
            // btn_close_testing_result
            // 
            this.btn_close_testing_result.Dock = DockStyle.Right;
            this.btn_close_testing_result.FlatStyle = FlatStyle.Popup;
            this.btn_close_testing_result.Image = ((Image)(resources.GetObject("btn_close_testing_result.Image")));
            this.btn_close_testing_result.Location = new Point(1067, 0);
            this.btn_close_testing_result.Name = "btn_close_testing_result";
            this.btn_close_testing_result.Size = new Size(28, 28);
            this.btn_close_testing_result.TabIndex = 9;
            this.btn_close_testing_result.UseVisualStyleBackColor = true;
            this.btn_close_testing_result.Click += new EventHandler(this.onCloseTestingResultClick);
            // 
            // panelResult
            // 
            this.panelResult.BackColor = Color.AliceBlue;
            this.panelResult.BorderStyle = BorderStyle.Fixed3D;
            this.panelResult.Controls.Add(this.webBrowserResult);
            this.panelResult.Controls.Add(this.panelResultTop);
            this.panelResult.Dock = DockStyle.Fill;
            this.panelResult.Location = new Point(0, 0);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new Size(1101, 637);
            this.panelResult.TabIndex = 10;
            this.panelResult.Visible = false;
            // 
            // panelResultTop
            // 
            this.panelResultTop.BorderStyle = BorderStyle.FixedSingle;
            this.panelResultTop.Controls.Add(this.btn_close_testing_result);
            this.panelResultTop.Controls.Add(this.dateTimePicker1);
            this.panelResultTop.Controls.Add(this.btnReportHelp);
            this.panelResultTop.Controls.Add(this.btn_export_report);
            this.panelResultTop.Dock = DockStyle.Top;
            this.panelResultTop.Location = new Point(0, 0);
            this.panelResultTop.Name = "panelResultTop";
            this.panelResultTop.Size = new Size(1097, 30);
            this.panelResultTop.TabIndex = 11;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(137, 5);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(150, 20);
            this.dateTimePicker1.TabIndex = 11;
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.FlatStyle = FlatStyle.Popup;
            this.btnReportHelp.Image = ((Image)(resources.GetObject("btnReportHelp.Image")));
            this.btnReportHelp.Location = new Point(295, 6);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new Size(18, 18);
            this.btnReportHelp.TabIndex = 56;
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new EventHandler(this.onReportHelpClick);
            // 
            // btn_export_report
            // 
            this.btn_export_report.Location = new Point(3, 5);
            this.btn_export_report.Name = "btn_export_report";
            this.btn_export_report.Size = new Size(128, 20);
            this.btn_export_report.TabIndex = 10;
            this.btn_export_report.Text = "Export Result Report";
            this.btn_export_report.UseVisualStyleBackColor = true;
            this.btn_export_report.Click += new EventHandler(this.onExportResultReportClick);
            // 
            // comboAmplitude
            // 
            this.comboAmplitude.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAmplitude.Font = new Font("Arial", 8.25F);
            this.comboAmplitude.FormattingEnabled = true;
            this.comboAmplitude.Location = new Point(249, 3);
            this.comboAmplitude.Name = "comboAmplitude";
            this.comboAmplitude.Size = new Size(103, 22);
            this.comboAmplitude.TabIndex = 2;
            this.comboAmplitude.SelectedIndexChanged += new EventHandler(this.onAmplitudeSelectedIndexChanged);
            this.comboAmplitude.MouseDown += new MouseEventHandler(this.onWaveformRecordMouseDown);
            // 
            // comboAnalogRecordLine
            // 
            this.comboAnalogRecordLine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAnalogRecordLine.FormattingEnabled = true;
            this.comboAnalogRecordLine.Location = new Point(481, 3);
            this.comboAnalogRecordLine.Name = "comboAnalogRecordLine";
            this.comboAnalogRecordLine.Size = new Size(111, 22);
            this.comboAnalogRecordLine.TabIndex = 2;
            this.comboAnalogRecordLine.Visible = false;
            this.comboAnalogRecordLine.SelectedIndexChanged += new EventHandler(this.onRecordLineSelectedIndexChanged);
            this.comboAnalogRecordLine.MouseDown += new MouseEventHandler(this.onWaveformRecordMouseDown);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // chk_warning_color
            // 
            this.chk_warning_color.AutoSize = true;
            this.chk_warning_color.Location = new Point(643, 7);
            this.chk_warning_color.Name = "chk_warning_color";
            this.chk_warning_color.Size = new Size(236, 18);
            this.chk_warning_color.TabIndex = 13;
            this.chk_warning_color.Text = "show color red for possible abnormal value";
            this.chk_warning_color.UseVisualStyleBackColor = true;
            this.chk_warning_color.CheckedChanged += new EventHandler(this.chk_warning_color_CheckedChanged);
            // 
            // btn_switch_coulmn_row
            // 
            this.btn_switch_coulmn_row.Location = new Point(885, 5);
            this.btn_switch_coulmn_row.Name = "btn_switch_coulmn_row";
            this.btn_switch_coulmn_row.Size = new Size(139, 22);
            this.btn_switch_coulmn_row.TabIndex = 15;
            this.btn_switch_coulmn_row.Text = "Switch Column Row Data";
            this.btn_switch_coulmn_row.UseVisualStyleBackColor = true;
            this.btn_switch_coulmn_row.Click += new EventHandler(this.onSwitchCoulmnRowClick);
            // 
            // combAnalogResultType
            // 
            this.combAnalogResultType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combAnalogResultType.FormattingEnabled = true;
            this.combAnalogResultType.Location = new Point(640, 3);
            this.combAnalogResultType.Name = "combAnalogResultType";
            this.combAnalogResultType.Size = new Size(189, 22);
            this.combAnalogResultType.TabIndex = 2;
            this.combAnalogResultType.Visible = false;
            // 
            // btnResultMethodHelp
            // 
            this.btnResultMethodHelp.FlatStyle = FlatStyle.Popup;
            this.btnResultMethodHelp.Image = ((Image)(resources.GetObject("btnResultMethodHelp.Image")));
            this.btnResultMethodHelp.Location = new Point(617, 5);
            this.btnResultMethodHelp.Name = "btnResultMethodHelp";
            this.btnResultMethodHelp.Size = new Size(17, 17);
            this.btnResultMethodHelp.TabIndex = 55;
            this.btnResultMethodHelp.UseVisualStyleBackColor = true;
            this.btnResultMethodHelp.Visible = false;
            this.btnResultMethodHelp.Click += new EventHandler(this.onResultMethodHelpClick);
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.dataGridView1);
            this.panelData.Controls.Add(this.panelDataBottom);
            this.panelData.Controls.Add(this.panelDataTop);
            this.panelData.Controls.Add(this.groupBox1);
            this.panelData.Dock = DockStyle.Fill;
            this.panelData.Location = new Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new Size(1101, 637);
            this.panelData.TabIndex = 56;
            // 
            // panelDataBottom
            // 
            this.panelDataBottom.Controls.Add(this.ejet_form_information1);
            this.panelDataBottom.Controls.Add(this.chk_warning_color);
            this.panelDataBottom.Controls.Add(this.btn_switch_coulmn_row);
            this.panelDataBottom.Dock = DockStyle.Bottom;
            this.panelDataBottom.Location = new Point(0, 605);
            this.panelDataBottom.Name = "panelDataBottom";
            this.panelDataBottom.Size = new Size(1101, 32);
            this.panelDataBottom.TabIndex = 57;
            // 
            // panelDataTop
            // 
            this.panelDataTop.Controls.Add(this.checkBox_exclude);
            this.panelDataTop.Controls.Add(this.labelFilterMeasurement);
            this.panelDataTop.Controls.Add(this.labelFilterRecord);
            this.panelDataTop.Controls.Add(this.radioAnalog);
            this.panelDataTop.Controls.Add(this.radioDigital);
            this.panelDataTop.Controls.Add(this.comboAmplitude);
            this.panelDataTop.Controls.Add(this.combAnalogResultType);
            this.panelDataTop.Controls.Add(this.comboAnalogRecordLine);
            this.panelDataTop.Controls.Add(this.comboWaveformRecord);
            this.panelDataTop.Controls.Add(this.btnResultMethodHelp);
            this.panelDataTop.Dock = DockStyle.Top;
            this.panelDataTop.Location = new Point(0, 0);
            this.panelDataTop.Name = "panelDataTop";
            this.panelDataTop.Size = new Size(1101, 28);
            this.panelDataTop.TabIndex = 56;
            // 
            // checkBox_exclude
            // 
            this.checkBox_exclude.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.checkBox_exclude.AutoSize = true;
            this.checkBox_exclude.Location = new Point(868, 5);
            this.checkBox_exclude.Name = "checkBox_exclude";
            this.checkBox_exclude.Size = new Size(197, 18);
            this.checkBox_exclude.TabIndex = 58;
            this.checkBox_exclude.Text = "Exclude Lead III, aVR, aVL and aVF";
            this.checkBox_exclude.UseVisualStyleBackColor = true;
            // 
            // labelFilterMeasurement
            // 
            this.labelFilterMeasurement.Location = new Point(168, 3);
            this.labelFilterMeasurement.Name = "labelFilterMeasurement";
            this.labelFilterMeasurement.Size = new Size(79, 22);
            this.labelFilterMeasurement.TabIndex = 57;
            this.labelFilterMeasurement.Text = "Measurement:";
            this.labelFilterMeasurement.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelFilterRecord
            // 
            this.labelFilterRecord.Location = new Point(3, 3);
            this.labelFilterRecord.Name = "labelFilterRecord";
            this.labelFilterRecord.Size = new Size(55, 22);
            this.labelFilterRecord.TabIndex = 56;
            this.labelFilterRecord.Text = "Record:";
            this.labelFilterRecord.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ejet_form_information1
            // 
            this.ejet_form_information1.Location = new Point(19, 7);
            this.ejet_form_information1.Margin = new Padding(4);
            this.ejet_form_information1.Name = "ejet_form_information1";
            this.ejet_form_information1.Size = new Size(618, 18);
            this.ejet_form_information1.TabIndex = 12;
            // 
            // ejet_uu_aid_01_ctrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelResult);
            this.Font = new Font("Arial", 8.25F);
            this.Name = "ejet_uu_aid_01_ctrl";
            this.Size = new Size(1101, 637);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panelResult.ResumeLayout(false);
            this.panelResultTop.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelDataBottom.ResumeLayout(false);
            this.panelDataBottom.PerformLayout();
            this.panelDataTop.ResumeLayout(false);
            this.panelDataTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
