/*
 * Edits two groups of timing measurements stored in database tables, marks values that stray from
 * stored standards, and runs a stepwise comparison whose result page is shown in an embedded
 * browser. Grid one binds four measures per wave code and record line. Grid two binds twelve lead
 * values per duration row or, when the shared test02_TableName holds the transformation table
 * name, Q, R and S values per lead row. Filter changes made with the mouse first turn grid edits
 * into one batch of SQL statements from the db_ builder classes and run it, then both grids are
 * requeried, and each rebinding runs the binding-complete handlers that label rows and color
 * cells. State shared with the rest of the program sits in static members of
 * CTS_CSE_HoldingCurrentSelectedValue, which a timer polls for reload requests and wave-code
 * tracking, and saving in either grid-two layout also writes the matching values into the other
 * layout's table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using evteRio;

namespace MECG
{
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;

	/// <summary>
	/// Implements IPageControl: the host reads IsDigitalSelected, IsDataVisible and IsDataEmpty,
	/// listens to DataVisibleChanged and DataGridViewValueChanged, and calls onCompare, onClear and
	/// onSave; the private handlers below keep both grids and their tables in step between those
	/// calls.
	/// </summary>
	public class ejet_uu_aid_02_ctrl : UserControl, IPageControl
	{
		/// <summary>
		/// Construction order matters. The standards views are loaded before any grid is bound
		/// because cell coloring reads them. The working tables are checked and rebuilt before any
		/// combo loads grids from them. The grid-two column mapping is set before the combos
		/// because InitWaveformRecordCombo, InitAnalogRecordLineCombo and InitDurationCombo each
		/// call LoadGridViewData.
		/// </summary>
		public ejet_uu_aid_02_ctrl()
		{   
            // Kept at zero until construction ends, so that if setting the warning checkbox below
            // raises its CheckedChanged handler, that handler skips the license dialog.
            initial_load_time = 0;

			this.InitializeComponent();

            string strSQL;
            strSQL = " select * from aid02_test_standard_PartOne ";
            // Both standards views are read here and kept in static fields; every new instance
            // reads them again and replaces the views that earlier instances were using.
            standard_dv_partOne = DBfunc.db_getDV(strSQL);

            strSQL = " select * from aid02_test_standard_PartTwo ";
            standard_dv_partTwo = DBfunc.db_getDV(strSQL);

            {
                // Each check leaves its table alone only when the row count equals the expected
                // total; otherwise it rebuilds the table with blank values before the combos start
                // querying it.
                check_db_aid02_test_PartOne_format_then_build_if_need();
                check_db_aid02_test_PartTwo_format_then_build_if_need();                
            }

            // The grid-two bindings are set to match test02_TableName before the first
            // LoadGridViewData, so the first binding of grid two already uses that layout's field
            // names.
            switch_datagrid_columnName();
            InitWaveformRecordCombo();
            InitAnalogRecordLineCombo();
            InitDurationCombo();
            InitAnalogResultTypeCombo();
			InitMainTabCtrl();

            // When the check returns true, the change raises chk_warning_color_CheckedChanged,
            // which saves, mirrors the state to chk_warning_color2 and reloads; no dialog appears
            // because initial_load_time is still zero.
            chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);

            // From here on, ticking either warning box while unverified opens the license dialog.
            initial_load_time = initial_load_time + 1;
		}

        /// <summary>
        /// Static, so all instances share these two views. The range checks set RowFilter on them
        /// for each call, and the filter stays in place until the next check overwrites it, so any
        /// other reader sees whatever filter the last check left.
        /// </summary>
        private static System.Data.DataView standard_dv_partOne;
        private static System.Data.DataView standard_dv_partTwo;

        /// <summary>
        /// Keeps aid02_test_PartOne at its full set of rows. When the row count is exactly 102 it
        /// returns at once. Otherwise it deletes every row and inserts six rows with blank measures
        /// for each wave_code entry, in wave_code sequence order, all in one batch.
        /// </summary>
        private void check_db_aid02_test_PartOne_format_then_build_if_need()
        {
            System.Collections.ArrayList db_array = new System.Collections.ArrayList();

            string strSQL;

            strSQL = " select * from aid02_test_PartOne ";
            System.Data.DataView dv_temp = evteRio.DBfunc.db_getDV(strSQL);



            // Any other count, including zero or a table with extra rows, leads to a full rebuild,
            // and the rebuild drops every entered measure because the inserted rows carry empty
            // strings.
            if (dv_temp.Count == 102)
            {
                return;
            }

            strSQL = " select * from wave_code order by sequence ";
            dv_temp = evteRio.DBfunc.db_getDV(strSQL);
            int sequence_index = 0;
            {
                // The delete is queued first in the same batch, so the inserts replace the old
                // rows rather than adding to them.
                strSQL = " delete from aid02_test_PartOne ";
                db_array.Add(strSQL);

                for (int i = 0; i < dv_temp.Count; i++)
                {
                    for (int j = 0; j <= 5; j++)
                    {
                        // The counter runs on across all wave codes, so aid and sequence carry the
                        // same value and both number the rows from 1 in insertion order.
                        sequence_index = sequence_index + 1;

                        string aid = sequence_index.ToString();
                        string wave_code = evteRio.DBfunc.DBNull_str(dv_temp[i]["wave_code"], "");
                        string record_line = j.ToString();
                        // Measures start as empty strings; the grid colors such cells light blue
                        // and CheckInputDataComplete treats them as not entered.
                        string PD_ms_input = "";
                        string PRI_ms_input = "";
                        string QRSD_ms_input = "";
                        string QT_ms_input = "";
                        string sequence = sequence_index.ToString();

                        strSQL = db_aid02_test_PartOne.add(
                            aid                       //
                            , wave_code               //
                            , record_line             //
                            , PD_ms_input             //
                            , PRI_ms_input            //
                            , QRSD_ms_input           //
                            , QT_ms_input             //
                            , sequence                //                     
                        );              
                        db_array.Add(strSQL);
                    }
                }
            }


            // All statements go to DB_doCommandS in one call. A non-empty return is treated as an
            // error and shown with its own numeric tag, which tells it apart from the PartTwo
            // failure; construction continues either way.
            string[] TransArray = (string[])db_array.ToArray(typeof(string));
            string resultErr = evteRio.DBfunc.DB_doCommandS(TransArray);
            if (resultErr != "")
            {
                MessageBox.Show("db create error=7539904:" + resultErr);
            }
        }

        /// <summary>
        /// Same scheme for aid02_test_PartTwo, with one row per wave code, duration code and record
        /// line. The table is kept when it holds exactly 306 rows and is otherwise emptied and
        /// refilled with blank lead values.
        /// </summary>
        private void check_db_aid02_test_PartTwo_format_then_build_if_need()
        {
            System.Collections.ArrayList db_array = new System.Collections.ArrayList();

            string strSQL;

            strSQL = " select * from aid02_test_PartTwo ";
            System.Data.DataView dv_temp = evteRio.DBfunc.db_getDV(strSQL);



            // As with PartOne, any other count rebuilds the table and drops every entered lead
            // value.
            if (dv_temp.Count == 306)
            {
                return;
            }


            strSQL = " select * from wave_code order by sequence ";
            dv_temp = evteRio.DBfunc.db_getDV(strSQL);
            int sequence_index = 0;
            {
                strSQL = " delete from aid02_test_PartTwo ";
                db_array.Add(strSQL);

                for (int i = 0; i < dv_temp.Count; i++)
                {
                    // The duration list is read again for each wave code; each wave gets one block
                    // of rows per duration code, in duration sequence order.
                    strSQL = " select * from duration_code order by sequence ";
                    DataView dvDurationCode = DBfunc.db_getDV(strSQL);

                    for (int j = 0; j < dvDurationCode.Count; j++)
                    {
                        // Six record lines per duration: 3 wave codes and 2 duration codes give 3
                        // × 2 × 6 = 36 inserts, with aid running from 1 to 36.
                        for (int k = 0; k <= 5; k++)
                        {
                            sequence_index = sequence_index + 1;

                            string aid = sequence_index.ToString();
                            string wave_code = evteRio.DBfunc.DBNull_str(dv_temp[i]["wave_code"], "");
                            string record_line = k.ToString();
                            string duration_code = DBfunc.DBNull_str(dvDurationCode[j]["duration_code"], "");
                            string duration_name = DBfunc.DBNull_str(dvDurationCode[j]["duration_name"], "");
                            // All twelve lead values start empty and are later filled from grid
                            // two.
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
                            string sequence = sequence_index.ToString();

                            strSQL = db_aid02_test_PartTwo.add(
                                aid             // db_aid02_test_PartTwo
                                , wave_code      // db_aid02_test_PartTwo
                                , record_line      // db_aid02_test_PartTwo
                                , duration_code      // db_aid02_test_PartTwo
                                , duration_name      // db_aid02_test_PartTwo
                                , lead01v      // db_aid02_test_PartTwo
                                , lead02v      // db_aid02_test_PartTwo
                                , lead03v      // db_aid02_test_PartTwo
                                , lead04v      // db_aid02_test_PartTwo
                                , lead05v      // db_aid02_test_PartTwo
                                , lead06v      // db_aid02_test_PartTwo
                                , lead07v      // db_aid02_test_PartTwo
                                , lead08v      // db_aid02_test_PartTwo
                                , lead09v      // db_aid02_test_PartTwo
                                , lead10v      // db_aid02_test_PartTwo
                                , lead11v      // db_aid02_test_PartTwo
                                , lead12v      // db_aid02_test_PartTwo
                                , sequence       // db_aid02_test_PartTwo
                            );
                            db_array.Add(strSQL);
                        }
                    }
                }
            }


            string[] TransArray = (string[])db_array.ToArray(typeof(string));
            string resultErr = evteRio.DBfunc.DB_doCommandS(TransArray);
            if (resultErr != "")
            {
                MessageBox.Show("db create error=5623678:" + resultErr);
            }
        }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			// Every LoadGridViewData rebinds grid one and lands here, so row headers and cell
			// colors are recomputed after each reload.
			RunDataBindingCompleteEvent1();
		}

		/// <summary>
		/// Both radio handlers reload on any change of Checked, so switching mode can reload once
		/// for the button that turns on and once for the button that turns off.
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
		/// MouseDown runs before the click changes the radio state, so SaveGridViewData writes
		/// edits made under the current mode before the mode changes and the grids are reloaded.
		/// </summary>
		private void radioButton1_MouseDown(object sender, MouseEventArgs e)
		{
			SaveGridViewData(false);

			// Setting both buttons here raises their CheckedChanged handlers, which reload the
			// grids for Digital mode.
			this.radioDigital.Checked = true;
			this.radioAnalog.Checked = false;

			// Index 0 is the "All" row, whose Id is empty, so digital queries are not narrowed by
			// record line.
			this.comboAnalogRecordLine.SelectedIndex = 0;
			this.comboAnalogRecordLine.Visible = false;

            // Digital mode hides the record line filter, the analog result type and its help
            // button; onCompare reads the result type only in analog mode.
            this.combAnalogResultType.Visible = false;
            this.btn_result_method_help.Visible = false;
		}

		private void radioButton2_MouseDown(object sender, MouseEventArgs e)
		{
			// Same save-first order as the Digital button. It then switches to Analog, where the
			// record line filter is shown again starting from "All", and the result type combo
			// keeps its last choice.
			SaveGridViewData(false);

			this.radioAnalog.Checked = true;
			this.radioDigital.Checked = false;

			this.comboAnalogRecordLine.SelectedIndex = 0;
			this.comboAnalogRecordLine.Visible = true;
            
            this.combAnalogResultType.Visible = true;
            this.btn_result_method_help.Visible = true;
		}

		private void comb_line_record_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The edits were saved by the preceding MouseDown; programmatic changes of
			// SelectedIndex, such as those from the radio handlers, also land here and reload.
			LoadGridViewData();
		}

		private void comb_line_record_MouseDown(object sender, MouseEventArgs e)
		{
			// A mouse press on a filter combo writes grid edits before the dropdown changes the
			// selection and SelectedIndexChanged reloads the grid.
			SaveGridViewData(false);
		}

		private void comb_wave_code_MouseDown(object sender, MouseEventArgs e)
		{
			SaveGridViewData(false);
		}

		private void comb_wave_code_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reloads both grids for the new wave code; the timer's tracking code also ends up
			// here after saving.
			LoadGridViewData();
		}

		private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			// Rebinding grid two lands here, so its headers and colors follow each reload.
			RunDataBindingCompleteEvent2();
		}

        /// <summary>
        /// Compares one lead value with the stored standard for a wave code and duration code. It
        /// returns true when the absolute difference is at most 6, and false when the difference is
        /// larger or when the filter matches anything other than exactly one standard row.
        /// </summary>
        private bool check_if_value_normal(string wave_code, string duration_code, int pass_Lead, decimal pass_value)
        {
            // The filter is applied to the shared static view and stays set after the call
            // returns.
            standard_dv_partTwo.RowFilter = " wave_code='" + wave_code + "' and duration_code='" + duration_code + "' ";
            decimal valid_range = 0;
            decimal standard_value = 0;
            if (standard_dv_partTwo.Count == 1)
            {
                // Leads below 10 need a zero pad to form the column name: lead 7 reads
                // "lead07v_standard" and lead 11 reads "lead11v_standard".
                if (pass_Lead < 10)
                {
                    valid_range = Convert.ToDecimal(6);
                    // A null standard becomes "0" through DBNull_str, so a missing standard is
                    // compared as zero.
                    standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead0" + pass_Lead.ToString() + "v_standard"], "0"));
                    
                }
                else
                {
                    valid_range = Convert.ToDecimal(6);
                    standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead" + pass_Lead.ToString() + "v_standard"], "0"));
                    
                }

                // The absolute difference is computed by hand: standard 90 with value 95 gives 5,
                // which is within 6 and counts as normal; value 97 gives 7 and is flagged.
                decimal value_range = pass_value - standard_value;
                if (value_range < 0)
                {
                    value_range = (-1)*value_range;
                }

                if (value_range <= valid_range)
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
                // No standard row, or more than one, counts as abnormal, so such cells turn pink
                // whenever warnings are on.
                return false;
            }
        }

		private void comb_duration_code_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadGridViewData();
		}

		private void comb_duration_code_MouseDown(object sender, MouseEventArgs e)
		{
			SaveGridViewData(false);
		}

        private void btn_insert_aid02_test_result_master_line_Click(object sender, EventArgs e)
        {
            DialogResult dr = new DialogResult();
            dr = MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo);
            // A YesNo box returns only Yes or No, so anything other than No goes ahead.
            if (dr == DialogResult.No)
            {
                return;
            }

            System.Collections.ArrayList db_array = new System.Collections.ArrayList();

            string strSQL;
            strSQL = " delete from aid02_test_result_master_line ";
            db_array.Add(strSQL);
            int sequence_index = 0;
            

            strSQL = " select * from wave_code order by sequence ";
            DataView dvWaveCode = DBfunc.db_getDV(strSQL);
            strSQL = " select * from duration_code order by sequence ";
            DataView dvDurationCode = DBfunc.db_getDV(strSQL);
            strSQL = " select * from Pms_code order by sequence ";
            DataView dvPmsCode = DBfunc.db_getDV(strSQL);


            // Rows per wave come to durations × 12 × 6 plus Pms codes × 6; with 3 duration codes
            // and 2 Pms codes that is 216 + 12 = 228 rows, and aid keeps counting from wave to
            // wave.
            for (int i = 0 ; i < dvWaveCode.Count ; i ++)
            {
                for (int j = 0; j < dvDurationCode.Count; j++)
                {
                    // k runs from 1 to 12, one pass per lead; this block never produces lead 0.
                    for (int k = 1; k < 13; k++)
                    {
                        for (int l = 0; l <= 5; l++)
                        {
                            sequence_index = sequence_index + 1;

                            string aid = sequence_index.ToString();
                            string wave_code = evteRio.DBfunc.DBNull_str(dvWaveCode[i]["wave_code"], "");
                            string duration_code = evteRio.DBfunc.DBNull_str(dvDurationCode[j]["duration_code"], "");
                            string lead = k.ToString();
                            string result = "0";
                            string result2 = "0";
                            string sequence = sequence_index.ToString();
                            string standard_type = "0";
                            string passRange = "0";
                            string passYesNo = "0";
                            string exceptionMessage = "0";
                            string record_line = l.ToString();
                            strSQL = db_aid02_test_result_master_line.add(
                                aid             //
                                , wave_code     //
                                , duration_code //
                                , lead          //
                                , record_line   //
                                , result        //
                                , result2       //
                                , sequence      //
                                , standard_type //
                                , passRange     //
                                , passYesNo     //
                                , exceptionMessage //

                            );
                            db_array.Add(strSQL);
                        }
                    }
                }

                // The Pms block sits inside the wave loop, so each wave's Pms rows follow that
                // wave's duration rows in aid order.
                for (int ii = 0; ii < dvPmsCode.Count; ii++)
                {
                    for (int llll = 0; llll <= 5; llll++)
                    {
                        sequence_index = sequence_index + 1;

                        string aid = sequence_index.ToString();
                        string wave_code = evteRio.DBfunc.DBNull_str(dvWaveCode[i]["wave_code"], "");
                        // Pms rows store their code in the duration_code field, sharing that
                        // column with the duration codes.
                        string duration_code = evteRio.DBfunc.DBNull_str(dvPmsCode[ii]["duration_code"], "");
                        // These rows carry lead "0", which the lead loop above never produces, so
                        // they can be told apart from lead rows by this field.
                        string lead = "0";
                        string result = "0";
                        string result2 = "0";
                        string sequence = sequence_index.ToString();
                        string standard_type = "0";
                        string passRange = "0";
                        string passYesNo = "0";
                        string exceptionMessage = "0";
                        string record_line = llll.ToString();
                        strSQL = db_aid02_test_result_master_line.add(
                            aid             //
                            , wave_code     //
                            , duration_code //
                            , lead          //
                            , record_line   //
                            , result        //
                            , result2       //
                            , sequence      //
                            , standard_type //
                            , passRange     //
                            , passYesNo     //
                            , exceptionMessage //

                        );
                        db_array.Add(strSQL);
                    }
                }
            }


            // The whole delete-and-insert batch runs in one call; success shows the saved message
            // and failure shows the returned text.
            string[] TransArray = (string[])db_array.ToArray(typeof(string));
            string resultErr = evteRio.DBfunc.DB_doCommandS(TransArray);
            if (resultErr == "")
            {
                MessageBox.Show("Data Saved!",general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("update fail=" + resultErr);
            }


        }

        /// <summary>
        /// After a Yes answer, fills every existing PartOne and PartTwo row with random values.
        /// Rows are located by key fields read from the tables themselves, while aid, sequence and
        /// duration_name are passed as the marker value.
        /// </summary>
        private void btn_build_testing_data_Click(object sender, EventArgs e)
        {
            DialogResult dr = new DialogResult();
            dr = MessageBox.Show("Confirm?", "Confirm?", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No)
            {
                return;
            }

            System.Collections.ArrayList SQLarray = new System.Collections.ArrayList();

            string strSQL;

            strSQL = " select * from aid02_test_PartOne ";
            System.Data.DataView dv = evteRio.DBfunc.db_getDV(strSQL);
            // One Random serves every call, so the values keep advancing instead of restarting
            // from a fresh seed.
            Random r = new Random();
            for (int i = 0; i < dv.Count; i++)
            {
                // aid and sequence get the marker value, not the row's own numbers.
                string aid = evteRio.general.eJetMicro_SystemVariable_null_string();
                string sequence = evteRio.general.eJetMicro_SystemVariable_null_string();
                string waveCode = evteRio.DBfunc.DBNull_str(dv[i]["wave_code"], "");
                string record_line = evteRio.DBfunc.DBNull_str(dv[i]["record_line"], "");
                // get_random(r, 0, 150) yields 0 to 149 because the upper bound of Random.Next is
                // exclusive.
                string PD_ms_input = get_random(r, 0, 150).ToString();
                string PRI_ms_input = get_random(r, 0, 150).ToString();
                string QRSD_ms_input = get_random(r, 0, 150).ToString();
                string QT_ms_input = get_random(r, 0, 150).ToString();
                string sqlUpdate = db_aid02_test_PartOne.update(
                      aid             //
                    , waveCode          //
                    , record_line          //
                    , PD_ms_input   //
                    , PRI_ms_input //
                    , QRSD_ms_input  //
                    , QT_ms_input     //
                    , sequence        //                  
                );

                SQLarray.Add(sqlUpdate);
            }


            // Second pass over PartTwo, queued in the same batch as the PartOne updates.
            strSQL = " select * from aid02_test_PartTwo ";
            dv = evteRio.DBfunc.db_getDV(strSQL);


            for (int i = 0; i < dv.Count; i++)
            {
                string aid = evteRio.general.eJetMicro_SystemVariable_null_string();
                string waveCode = evteRio.DBfunc.DBNull_str(dv[i]["wave_code"], "");
                string record_line = evteRio.DBfunc.DBNull_str(dv[i]["record_line"], "");
                string duration_code = evteRio.DBfunc.DBNull_str(dv[i]["duration_code"], "");
                string duration_name = evteRio.general.eJetMicro_SystemVariable_null_string();

                string lead01v = get_random(r, 0, 150).ToString();
                string lead02v = get_random(r, 0, 150).ToString();
                string lead03v = get_random(r, 0, 150).ToString();
                string lead04v = get_random(r, 0, 150).ToString();
                string lead05v = get_random(r, 0, 150).ToString();

                string lead06v = get_random(r, 0, 150).ToString();
                string lead07v = get_random(r, 0, 150).ToString();
                string lead08v = get_random(r, 0, 150).ToString();
                string lead09v = get_random(r, 0, 150).ToString();
                string lead10v = get_random(r, 0, 150).ToString();

                string lead11v = get_random(r, 0, 150).ToString();
                string lead12v = get_random(r, 0, 150).ToString();

                string sequence = evteRio.general.eJetMicro_SystemVariable_null_string();

                string sqlUpdate = db_aid02_test_PartTwo.update(
                    aid             // db_aid02_test_PartTwo
                    , waveCode      // db_aid02_test_PartTwo
                    , record_line      // db_aid02_test_PartTwo
                    , duration_code // db_aid02_test_PartTwo
                    , duration_name // db_aid02_test_PartTwo

                    , lead01v       // db_aid02_test_PartTwo
                    , lead02v       // db_aid02_test_PartTwo
                    , lead03v       // db_aid02_test_PartTwo
                    , lead04v       // db_aid02_test_PartTwo
                    , lead05v       // db_aid02_test_PartTwo

                    , lead06v       // db_aid02_test_PartTwo
                    , lead07v       // db_aid02_test_PartTwo
                    , lead08v       // db_aid02_test_PartTwo
                    , lead09v       // db_aid02_test_PartTwo
                    , lead10v       // db_aid02_test_PartTwo

                    , lead11v       // db_aid02_test_PartTwo
                    , lead12v       // db_aid02_test_PartTwo

                    , sequence      // db_aid02_test_PartTwo
                );

                SQLarray.Add(sqlUpdate);
            }

            // Both tables' updates run as one DB_doCommandS call, and an empty return means
            // success.
            string[] TransArray = (string[])SQLarray.ToArray(typeof(string));
            string resultErr = evteRio.DBfunc.DB_doCommandS(TransArray);
            if (resultErr == "")
            {
                MessageBox.Show("Data created!");
            }
            else
            {
                MessageBox.Show("update fail=" + resultErr);
            }
        }

        /// <summary>
        /// Wraps Random.Next, so the result lies in [min, max): (0, 150) returns 0 to 149, and min
        /// equal to max returns min.
        /// </summary>
        private int get_random(Random rnd,int min, int max)
        {      
            int i = rnd.Next(min,max);

            return i;
        }

        private void btn_clear_data_Click(object sender, EventArgs e)
        {
        }

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The tab index is stored in row aid 1 of current_selected_doc, and InitMainTabCtrl
			// reads it back on the next construction.
			string strIndex = tabControl1.SelectedIndex.ToString();

			string strSQL = " update current_selected_doc "
							+ " set selected_tab_index=" + strIndex
							+ " where aid=1 "
							;

			DBfunc.DB_doCommand(strSQL);
		}

        /// <summary>
        /// Runs every 1500 ms, since timer1 is enabled in InitializeComponent. It first handles a
        /// reload request posted through the shared flag and then, when auto-tracking is on,
        /// follows the wave code chosen elsewhere.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag == "1")
            {
                // The flag is cleared only when the reload found rows, so an empty result is
                // retried on later ticks.
                if (LoadGridViewData() > 0)
                {
                    CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "";
                }
                // The wave list is rebuilt on each tick that sees the flag, which resets the wave
                // selection to "All" whenever the list has entries.
                InitWaveformRecordCombo();
            }

            if (CTS_CSE_HoldingCurrentSelectedValue.get_if_auto_tracking() == "1")
            {
                //auto change to the wave_code selected in benchmark QRS setting
                if (this.comb_wave_code.SelectedValue != null && this.comb_wave_code.SelectedValue.ToString() != CTS_CSE_HoldingCurrentSelectedValue.get_current_wave_code())
                {
                    // Comparing against SelectedValue means an "All" selection, whose value is
                    // empty, also counts as different and is replaced by the tracked code.
                    string curr_wave_code = CTS_CSE_HoldingCurrentSelectedValue.get_current_wave_code();

                    bool find = false;
                    // Items are compared by display text; apart from the "All" row, the display
                    // text equals the wave code, so a match means the tracked code is in the list.
                    for (int i = 0; i < comb_wave_code.Items.Count; i++)
                    {
                        string wave_code = comb_wave_code.GetItemText(comb_wave_code.Items[i]);
                        if (wave_code == curr_wave_code)
                        {
                            find = true;
                        }
                    }

                    // When the tracked code is not in the list, for example CAL50000 while
                    // NeedTestCAL50000 is off, the selection stays as it is.
                    if (find)
                    {
                        // Saving first keeps the edits made under the old wave code, because
                        // setting SelectedValue raises SelectedIndexChanged, which reloads the
                        // grids.
                        SaveGridViewData(false);
                        this.comb_wave_code.SelectedValue = curr_wave_code;
                    }
                }
            }
        }
        /// <summary>
        /// Reports whether the license row queried below has a verify_time. It returns true when it
        /// does, and false when the value is blank or the row is missing.
        /// </summary>
        private bool if_verify_this_ThirdParty_license(bool if_show_form)
        {
            string strSQL;
            strSQL = " select * from verify_if_third_party_licensed where check_name='CTS' ";
            System.Data.DataView dv = evteRio.DBfunc.db_getDV(strSQL);
            // A missing row counts as unverified and does not open the dialog.
            if (dv.Count > 0)
            {
                string verify_time = evteRio.DBfunc.DBNull_str(dv[0]["verify_time"], "");

                // A null verify_time becomes "" through DBNull_str and counts as unverified.
                if (verify_time == "")
                {
                    //have not been verified
                    if (if_show_form)
                    {
                        ejet_form_CheckCTS_License form_check = new ejet_form_CheckCTS_License();
                        form_check.StartPosition = FormStartPosition.Manual;
                        form_check.Location = new Point(100, 100);
                        // The dialog is modal and placed at (100, 100). The method still returns
                        // false afterwards because its answer comes from the row read before the
                        // dialog, so a verification made in the dialog is seen only by the next
                        // call.
                        form_check.ShowDialog();
                        form_check.Close();
                    }
                    return false;
                    
                }
                else
                {
                    //already been verified  
                    return true;
                }
            }            
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Checks one PartOne measure against its standard for a wave code, with pass_ms_type
        /// choosing the measure and its tolerance. It returns true when the absolute difference is
        /// within tolerance, and false when it is not or when the wave code does not match exactly
        /// one standard row.
        /// </summary>
        private bool check_if_value_normal_partOne(string wave_code, int pass_ms_type, decimal pass_value)
        {
            standard_dv_partOne.RowFilter = " wave_code='" + wave_code + "' ";
            decimal valid_range = 0;
            decimal standard_value = 0;
            if (standard_dv_partOne.Count == 1)
            {
                // Tolerances are PD 10, PRI 10, QRSD 6 and QT 12. A type outside 1..4 leaves the
                // standard and the tolerance at zero, so only a value of exactly 0 would pass;
                // RunDataBindingCompleteEvent1 passes only 1..4.
                switch (pass_ms_type)
                {
                    case 1:
                        {
                            valid_range = Convert.ToDecimal(10);
                            standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["PD_ms_standard"], "0"));
                            break;
                        }
                    case 2:
                        {
                            valid_range = Convert.ToDecimal(10);
                            standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["PRI_ms_standard"], "0"));
                            break;
                        }
                    case 3:
                        {
                            valid_range = Convert.ToDecimal(6);
                            standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["QRSD_ms_standard"], "0"));
                            break;
                        }
                    case 4:
                        {
                            valid_range = Convert.ToDecimal(12);
                            standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partOne[0]["QT_ms_standard"], "0"));
                            break;
                        }
                }




                // Example: a QT standard of 400 and an entry of 410 differ by 10, which is within
                // 12 and counts as normal; an entry of 385 differs by 15 and is flagged.
                decimal value_range = pass_value - standard_value;
                if (value_range < 0)
                {
                    value_range = (-1) * value_range;
                }

                if (value_range <= valid_range)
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
        /// Same lookup and ±6 test as check_if_value_normal; the grid-two coloring code calls
        /// check_if_value_normal.
        /// </summary>
        private bool check_if_value_normal_partTwo(string wave_code, string duration_code, int pass_Lead, decimal pass_value)
        {
            standard_dv_partTwo.RowFilter = " wave_code='" + wave_code + "' and duration_code='" + duration_code + "' ";
            decimal valid_range = 0;
            decimal standard_value = 0;
            if (standard_dv_partTwo.Count == 1)
            {
                if (pass_Lead < 10)
                {
                    valid_range = Convert.ToDecimal(6);
                    standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead0" + pass_Lead.ToString() + "v_standard"], "0"));

                }
                else
                {
                    valid_range = Convert.ToDecimal(6);
                    standard_value = Convert.ToDecimal(DBfunc.DBNull_str(standard_dv_partTwo[0]["lead" + pass_Lead.ToString() + "v_standard"], "0"));

                }

                decimal value_range = pass_value - standard_value;
                if (value_range < 0)
                {
                    value_range = (-1) * value_range;
                }

                if (value_range <= valid_range)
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

        private void button1_Click(object sender, EventArgs e)
        {
            // Runs the transfer routine of the transformation table class and shows its return
            // text; button1 sits in groupBox1, which InitializeComponent hides.
            string ret = db_aid02_test_PartTwo_transformation.major_db_transfer_to_second();

            MessageBox.Show("test1=" + ret);
        }

        /*---- Boundary code ---------------------------------------------------------------------------------- */
        private void switch_datagrid_columnName()
        {
            // Rebinds grid two's columns for the active layout. The grid keeps its column names in
            // both layouts, so code that reads cells by name, such as lead01v or duration_code,
            // gets Q/R/S values and lead codes while the transformation layout is active.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    {
                        // In the normal layout the first three columns hold leads I, II and III.
                        this.dataGridView2.Columns["lead01v"].DataPropertyName = "lead01v";
                        this.dataGridView2.Columns["lead02v"].DataPropertyName = "lead02v";
                        this.dataGridView2.Columns["lead03v"].DataPropertyName = "lead03v";

                        // Header text is set back here because the transformed layout renames
                        // these three headers.
                        this.dataGridView2.Columns["lead01v"].HeaderText = "I";
                        this.dataGridView2.Columns["lead02v"].HeaderText = "II";
                        this.dataGridView2.Columns["lead03v"].HeaderText = "III";
                        // Leads 4 to 12 are shown again after the transformed layout hid them.
                        this.dataGridView2.Columns["lead04v"].Visible = true;
                        this.dataGridView2.Columns["lead05v"].Visible = true;
                        this.dataGridView2.Columns["lead06v"].Visible = true;
                        this.dataGridView2.Columns["lead07v"].Visible = true;
                        this.dataGridView2.Columns["lead08v"].Visible = true;
                        this.dataGridView2.Columns["lead09v"].Visible = true;
                        this.dataGridView2.Columns["lead10v"].Visible = true;
                        this.dataGridView2.Columns["lead11v"].Visible = true;
                        this.dataGridView2.Columns["lead12v"].Visible = true;
                        this.dataGridView2.Columns["lead04v"].DataPropertyName = "lead04v";
                        this.dataGridView2.Columns["lead05v"].DataPropertyName = "lead05v";
                        this.dataGridView2.Columns["lead06v"].DataPropertyName = "lead06v";
                        this.dataGridView2.Columns["lead07v"].DataPropertyName = "lead07v";
                        this.dataGridView2.Columns["lead08v"].DataPropertyName = "lead08v";
                        this.dataGridView2.Columns["lead09v"].DataPropertyName = "lead09v";
                        this.dataGridView2.Columns["lead10v"].DataPropertyName = "lead10v";
                        this.dataGridView2.Columns["lead11v"].DataPropertyName = "lead11v";
                        this.dataGridView2.Columns["lead12v"].DataPropertyName = "lead12v";


                        // The key columns map to the PartTwo fields.
                        this.dataGridView2.Columns["record_line2"].DataPropertyName = "record_line";
                        this.dataGridView2.Columns["wave_code2"].DataPropertyName = "wave_code";
                        this.dataGridView2.Columns["duration_code"].DataPropertyName = "duration_code";
                        this.dataGridView2.Columns["duration_type_name"].DataPropertyName = "duration_type_name";
                        this.dataGridView2.Columns["aid2"].DataPropertyName = "aid";
                        this.dataGridView2.Columns["sequence2"].DataPropertyName = "sequence";
                    }
                    break;
                case "aid02_test_PartTwo_transformation":
                    {
                        // In the transformed layout each row is one lead, and the first three
                        // columns carry its Q, R and S durations.
                        this.dataGridView2.Columns["lead01v"].DataPropertyName = "Q_duration";
                        this.dataGridView2.Columns["lead02v"].DataPropertyName = "R_duration";
                        this.dataGridView2.Columns["lead03v"].DataPropertyName = "S_duration";

                        this.dataGridView2.Columns["lead01v"].HeaderText = "Q duration";
                        this.dataGridView2.Columns["lead02v"].HeaderText = "R duration";
                        this.dataGridView2.Columns["lead03v"].HeaderText = "S duration";
                        this.dataGridView2.Columns["lead04v"].DataPropertyName = "lead04v";
                        this.dataGridView2.Columns["lead05v"].DataPropertyName = "lead05v";
                        this.dataGridView2.Columns["lead06v"].DataPropertyName = "lead06v";
                        this.dataGridView2.Columns["lead07v"].DataPropertyName = "lead07v";
                        this.dataGridView2.Columns["lead08v"].DataPropertyName = "lead08v";
                        this.dataGridView2.Columns["lead09v"].DataPropertyName = "lead09v";
                        this.dataGridView2.Columns["lead10v"].DataPropertyName = "lead10v";
                        this.dataGridView2.Columns["lead11v"].DataPropertyName = "lead11v";
                        this.dataGridView2.Columns["lead12v"].DataPropertyName = "lead12v";
                        // Lead columns 4 to 12 stay bound but hidden; in this layout the save
                        // routine and IsDataEmpty use only the first three columns.
                        this.dataGridView2.Columns["lead04v"].Visible = false;
                        this.dataGridView2.Columns["lead05v"].Visible = false;
                        this.dataGridView2.Columns["lead06v"].Visible = false;
                        this.dataGridView2.Columns["lead07v"].Visible = false;
                        this.dataGridView2.Columns["lead08v"].Visible = false;
                        this.dataGridView2.Columns["lead09v"].Visible = false;
                        this.dataGridView2.Columns["lead10v"].Visible = false;
                        this.dataGridView2.Columns["lead11v"].Visible = false;
                        this.dataGridView2.Columns["lead12v"].Visible = false;


                        this.dataGridView2.Columns["record_line2"].DataPropertyName = "record_line";
                        this.dataGridView2.Columns["wave_code2"].DataPropertyName = "wave_code";
                        // The duration_code and duration_type_name columns now carry the row's
                        // lead code and lead name, which the save, clear and coloring code read
                        // back under the old column names.
                        this.dataGridView2.Columns["duration_code"].DataPropertyName = "lead_code";
                        this.dataGridView2.Columns["duration_type_name"].DataPropertyName = "lead_type_name";
                        this.dataGridView2.Columns["aid2"].DataPropertyName = "aid";
                        this.dataGridView2.Columns["sequence2"].DataPropertyName = "sequence";

                    }
                    break;
                // Any other table name leaves the bindings from the previous call or from the
                // designer.
                default:

                    break; 
            
            }

        }

        /* -- UI Event --------------------------------------------------------------------------------------= */
        private void chk_warning_color_CheckedChanged(object sender, EventArgs e)
        {
            // Edits are saved first because the reload at the end replaces the grid contents.
            SaveGridViewData(false);

            // Mirroring into chk_warning_color2 raises its handler only when the state changes,
            // and that handler copies the same value back here, which raises no further event, so
            // the pair settles after one exchange.
            this.chk_warning_color2.Checked = this.chk_warning_color.Checked;
            if (this.chk_warning_color.Checked == true)
            {
                // During construction no dialog is shown.
                if (initial_load_time > 0)
                {
                    // When unverified, the dialog opens and the state is then read again, because
                    // the first call reports the state from before the dialog.
                    if (!if_verify_this_ThirdParty_license(true))
                    {
                        // If still unverified, the box is unchecked. That re-enters this handler
                        // with false, and that pass saves and reloads, so this pass returns early.
                        this.chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);

                        if (!this.chk_warning_color.Checked)
                        {
                            return;
                        }
                    }
                }
            }
            // The reload recolors the cells with warnings on or off.
            LoadGridViewData();
        }

        /// <summary>
        /// Counterpart of chk_warning_color_CheckedChanged for the second tab's box. It copies its
        /// state to chk_warning_color, whose own handler runs the license step when the state
        /// changes, and then applies the same checks to chk_warning_color here.
        /// </summary>
        private void chk_warning_color2_CheckedChanged(object sender, EventArgs e)
        {
            SaveGridViewData(false);

            this.chk_warning_color.Checked = this.chk_warning_color2.Checked;
            if (this.chk_warning_color.Checked == true)
            {
                if (initial_load_time > 0)
                {
                    if (!if_verify_this_ThirdParty_license(true))
                    {
                        this.chk_warning_color.Checked = if_verify_this_ThirdParty_license(false);
                        if (!this.chk_warning_color.Checked)
                        {
                            return;
                        }
                    }
                }
            }
            LoadGridViewData();
        }

        /* -- Summary ---------------------------------------------------------------------------------------= */
        public DataVisibleChangedHandler DataVisibleChanged { get; set; }

        /// <summary>
        /// Raised without arguments after edits and value changes in the grids; each raise checks
        /// for a null subscriber first.
        /// </summary>
        public event DataGridViewValueChangedHandler DataGridViewValueChanged;

        /// <summary>
        /// Count of pink cells. RunDataBindingCompleteEvent2 resets it and both coloring methods
        /// add to it; since LoadGridViewData binds grid one before grid two, after a reload it
        /// holds grid two's pink cells only.
        /// </summary>
        private static int abnormal_count = 0;
        /// <summary>
        /// Static, so all instances share it; each constructor sets it to zero and then to 1 at the
        /// end.
        /// </summary>
        private static int initial_load_time = 0;
        #region Private Member

        /// <summary>
        /// Restores the tab saved by tabControl1_SelectedIndexChanged; setting SelectedIndex can
        /// raise that handler, which writes the value back.
        /// </summary>
        private void InitMainTabCtrl()
        {
            string strSQL;
            strSQL = " select * from current_selected_doc where aid=1 ";
            System.Data.DataView dvCSD = evteRio.DBfunc.db_getDV(strSQL);
            if (dvCSD.Count > 0)
            {
                int index = Convert.ToInt32(evteRio.DBfunc.DBNull_str(dvCSD[0]["selected_tab_index"], ""));
                this.tabControl1.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Rebuilds the wave code filter as a two-column table (Display, Id): "All" comes first,
        /// then every wave code of type_code '1' in sequence order, with both columns holding the
        /// wave code.
        /// </summary>
        private void InitWaveformRecordCombo()
        {
            // create a dataTable that's used as the datasource.  Add both the display member
            // and the value member columns
            System.Data.DataTable dtDataSource = new DataTable();
            dtDataSource.Columns.Add(new DataColumn("Display", typeof(string)));
            dtDataSource.Columns.Add(new DataColumn("Id", typeof(string)));

            // set the datasource, displaymember and valuemember
            comb_wave_code.DataSource = dtDataSource;
            // The table is bound while still empty and filled afterwards; the combo shows rows as
            // they are added to the bound table.
            comb_wave_code.DisplayMember = "Display";
            comb_wave_code.ValueMember = "Id";

            
            string strSQL = " select *  from wave_code "
                            + " where type_code='1' "
                            + " order by sequence ";
            // Unless NeedTestCAL50000 is set, the CAL50000 wave code is left out of the list.
            if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
            {
                strSQL = " select *  from wave_code "
                            + " where type_code='1' "
                            + " and wave_code <> 'CAL50000' "
                            + " order by sequence ";
            }

            System.Data.DataView dv = evteRio.DBfunc.db_getDV(strSQL);

            // before adding item into the user type list
            // initial All selection
            dtDataSource.Rows.Add(dtDataSource.NewRow());
            // The "All" row has an empty Id, and that empty string reaches the query builders as
            // the wave filter.
            dtDataSource.Rows[0][0] = "All";
            dtDataSource.Rows[0][1] = "";
   

            for (int i = 0; i < dv.Count; i++)
            {
                dtDataSource.Rows.Add(dtDataSource.NewRow());
                // i + 1 skips the "All" row at index 0.
                dtDataSource.Rows[i + 1][0] = evteRio.DBfunc.DBNull_str(dv[i]["wave_code"],"");
                dtDataSource.Rows[i + 1][1] = evteRio.DBfunc.DBNull_str(dv[i]["wave_code"],"");
            }


            // With no wave codes, the list holds only "All" and no load happens here.
            if (dv.Count > 0)
            {
                comb_wave_code.SelectedIndex = 0;
                LoadGridViewData();
            }
        }

        private void InitAnalogRecordLineCombo()
        {
            // create a dataTable that's used as the datasource.  Add both the display member
            // and the value member columns
            System.Data.DataTable dtDataSource = new DataTable();
            dtDataSource.Columns.Add(new DataColumn("Display", typeof(string)));
            dtDataSource.Columns.Add(new DataColumn("Id", typeof(string)));

            // set the datasource, displaymember and valuemember
            comboAnalogRecordLine.DataSource = dtDataSource;
            comboAnalogRecordLine.DisplayMember = "Display";
            comboAnalogRecordLine.ValueMember = "Id";

            // before adding item into the user type list
            // initial All selection
            dtDataSource.Rows.Add(dtDataSource.NewRow());
            dtDataSource.Rows[0][0] = "All";
            dtDataSource.Rows[0][1] = "";

            for (int i = 0; i < 5; i++)
            {
                dtDataSource.Rows.Add(dtDataSource.NewRow());
                dtDataSource.Rows[i + 1][0] = "Record Line " + (i + 1).ToString();
                dtDataSource.Rows[i + 1][1] = (i + 1).ToString();
            }

            // The selection is reset to "All" and the grids reload every time this runs.
            comboAnalogRecordLine.SelectedIndex = 0;
            LoadGridViewData();
        }

        /// <summary>
        /// Fills the grid-two filter from duration_code in the normal layout or from lead_code in
        /// the transformed one, taking the display text from the name column and the Id from the
        /// code column.
        /// </summary>
        private void InitDurationCombo()
        {
            // create a dataTable that's used as the datasource.  Add both the display member
            // and the value member columns
            System.Data.DataTable dtDataSource = new DataTable();
            dtDataSource.Columns.Add(new DataColumn("Display", typeof(string)));
            dtDataSource.Columns.Add(new DataColumn("Id", typeof(string)));

            // set the datasource, displaymember and valuemember
            comboDurationCode.DataSource = dtDataSource;
            comboDurationCode.DisplayMember = "Display";
            comboDurationCode.ValueMember = "Id";

            string strSQL = "";
            string CodeName = "";
            string IdCode = "";
            // The code table depends on test02_TableName, which is why onSwitchCoulmnRowClick runs
            // this again after each switch.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    strSQL = " select *  from duration_code "
                        + " order by sequence ";
                    CodeName = "duration_name";
                    IdCode = "duration_code";
                    break;
                case "aid02_test_PartTwo_transformation":
                    strSQL = " select *  from lead_code "
                        + " order by sequence ";
                    CodeName = "lead_name";
                    IdCode = "lead_code";
                    break;
                // Any other table name leaves the query and both column names empty.
                default:
                    break;
            }
            
            System.Data.DataView dvDurationCode = evteRio.DBfunc.db_getDV(strSQL);

            // before adding item into the user type list
            // initial All selection
            dtDataSource.Rows.Add(dtDataSource.NewRow());
            dtDataSource.Rows[0][0] = "All";
            dtDataSource.Rows[0][1] = "";

            for (int i = 0; i < dvDurationCode.Count; i++)
            {
                dtDataSource.Rows.Add(dtDataSource.NewRow());
                dtDataSource.Rows[i + 1][0] = evteRio.DBfunc.DBNull_str(dvDurationCode[i][CodeName], "");
                dtDataSource.Rows[i + 1][1] = evteRio.DBfunc.DBNull_str(dvDurationCode[i][IdCode], "");
            }

            // With an empty code table, the list holds only "All" and no reload happens here.
            if (dvDurationCode.Count > 0)
            {
                comboDurationCode.SelectedIndex = 0;
                LoadGridViewData();
            }


        }

        /// <summary>
        /// Fixed list of analog result types; onCompare copies the selected Id (average, individual
        /// or individual2) to aid01_test_Analog_Report_Type when Analog is chosen.
        /// </summary>
        private void InitAnalogResultTypeCombo()
        {
            // create a dataTable that's used as the datasource.  Add both the display member
            // and the value member columns
            System.Data.DataTable dtDataSource = new DataTable();
            dtDataSource.Columns.Add(new DataColumn("Display", typeof(string)));
            dtDataSource.Columns.Add(new DataColumn("Id", typeof(string)));

            // set the datasource, displaymember and valuemember
            combAnalogResultType.DataSource = dtDataSource;
            combAnalogResultType.DisplayMember = "Display";
            combAnalogResultType.ValueMember = "Id";

            dtDataSource.Rows.Add(dtDataSource.NewRow());
            dtDataSource.Rows[0][0] = "Analog Average Result";
            dtDataSource.Rows[0][1] = "average";

            dtDataSource.Rows.Add(dtDataSource.NewRow());
            dtDataSource.Rows[1][0] = "Analog Individual Method I Result";
            dtDataSource.Rows[1][1] = "individual";

            dtDataSource.Rows.Add(dtDataSource.NewRow());
            dtDataSource.Rows[2][0] = "Analog Individual Method II Result";
            dtDataSource.Rows[2][1] = "individual2";

            // Starts at the average result.
            combAnalogResultType.SelectedIndex = 0;
        }

        /// <summary>
        /// Get the query string to fetch testing data of PartOne by filters
        /// </summary>
        /// <returns>a string of SQL</returns>
        private string GetTestingDataQueryFilterPartOne()
        {
            // check parameter
            string waveForm = "";
            if (this.comb_wave_code.SelectedValue != null)
            {
                waveForm = this.comb_wave_code.SelectedValue.ToString();
            }

            // check parameter
            string dataMode = "";
            // Analog is tested second, so it wins if both buttons were checked; with neither
            // checked the mode stays empty.
            if (this.radioDigital.Checked)
            {
                dataMode = "Digital";
            }
            if (this.radioAnalog.Checked)
            {
                dataMode = "Analog";
            }

            // check parameter
            String selectedRecordNo = "";
            if (this.comboAnalogRecordLine.SelectedValue != null)
            {
                selectedRecordNo = this.comboAnalogRecordLine.SelectedValue.ToString();
            }
            // Empty strings stand for "All" in each filter.
            return db_aid02_test_PartOne.test_search(waveForm, dataMode, selectedRecordNo);
        }

        /// <summary>
        /// Get the query string to fetch testing data of PartTwo by filters
        /// </summary>
        /// <returns>a string of SQL</returns>
        private string GetTestingDataQueryFilterPartTwo()
        {
            // check parameter
            string waveForm = "";
            if (this.comb_wave_code.SelectedValue != null)
            {
                waveForm = this.comb_wave_code.SelectedValue.ToString();
            }

            // check parameter
            string dataMode = "";
            if (this.radioDigital.Checked)
            {
                dataMode = "Digital";
            }
            if (this.radioAnalog.Checked)
            {
                dataMode = "Analog";
            }

            // check parameter
            string selectedRecordNo = "";
            if (this.comboAnalogRecordLine.SelectedValue != null)
            {
                selectedRecordNo = this.comboAnalogRecordLine.SelectedValue.ToString();
            }

            // check parameter
            string selectedDurationCode = "";
            if (this.comboDurationCode.SelectedValue != null)
            {
                selectedDurationCode = this.comboDurationCode.SelectedValue.ToString();
            }

            // The query targets the table named in test02_TableName, and any other name returns an
            // empty query.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    return db_aid02_test_PartTwo.test_search(waveForm, selectedDurationCode, dataMode, selectedRecordNo);
                case "aid02_test_PartTwo_transformation":
                    return db_aid02_test_PartTwo_transformation.test_search(waveForm, selectedDurationCode, dataMode, selectedRecordNo);
                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// Load data from DataBase to UI, return data row count
        /// </summary>
        /// <returns>int, row count</returns>
        private int LoadGridViewData()
        {
            // Assigning DataSource rebinds the grid and raises DataBindingComplete, which colors
            // the cells; grid one binds first, then grid two.
            System.Data.DataView dv = evteRio.DBfunc.db_getDV(GetTestingDataQueryFilterPartOne());
            dataGridView1.DataSource = dv;

            System.Data.DataView dv2 = evteRio.DBfunc.db_getDV(GetTestingDataQueryFilterPartTwo());
            dataGridView2.DataSource = dv2;

            // timer1_Tick uses this sum to decide whether a requested reload found data.
            return dv.Count + dv2.Count;
        }

        /// <summary>
        /// Save data from UI to DataBase
        /// </summary>
        /// <param name="if_show_message">if show message</param>
        private void SaveGridViewData(bool if_show_message)
        {
            // Gathers every statement of one save, so grid two and grid one are written in a
            // single DB_doCommandS call.
            System.Collections.ArrayList SQLarray = new System.Collections.ArrayList();
            string resultErr = "";
            string aid = general.eJetMicro_SystemVariable_null_string();
            string sequence = general.eJetMicro_SystemVariable_null_string();
            StringBuilder sbUIWarningMessage = new StringBuilder();

            // Grid two goes through the routine for its layout, which also returns warnings for
            // rejected entries; grid one's warnings are added to the same builder. Any other table
            // name leaves grid two unsaved.
            switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    sbUIWarningMessage = DoSaveGridViewDataTest(ref SQLarray);
                    break;
                case "aid02_test_PartTwo_transformation":
                    sbUIWarningMessage = DoSaveGridViewDataTestTransformation(ref SQLarray);
                    break;
            }

            // One PartOne update per grid row, keyed by the wave_code and record_line values held
            // in hidden columns.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string waveCode = dataGridView1["wave_code", i].Value.ToString();
                string record_line = dataGridView1["record_line", i].Value.ToString();
                string PD_ms_input = dataGridView1["PD_ms_input", i].Value.ToString();
                // A non-empty message marks the entry as rejected: the value is saved as an empty
                // string and the message is recorded.
                string uiMessage = error_message.ui_saved_message(PD_ms_input);
                if (uiMessage != "")
                {
                    PD_ms_input = "";
                    // The IndexOf test keeps each distinct message only once, even when many cells
                    // fail the same way.
                    if (sbUIWarningMessage.ToString().IndexOf(uiMessage) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(uiMessage);
                }


                string PRI_ms_input = dataGridView1["PRI_ms_input", i].Value.ToString();
                uiMessage = error_message.ui_saved_message(PRI_ms_input);
                if (uiMessage != "")
                {
                    PRI_ms_input = "";
                    if (sbUIWarningMessage.ToString().IndexOf(uiMessage) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(uiMessage);
                }


                string QRSD_ms_input = dataGridView1["QRSD_ms_input", i].Value.ToString();
                uiMessage = error_message.ui_saved_message(QRSD_ms_input);
                if (uiMessage != "")
                {
                    QRSD_ms_input = "";
                    if (sbUIWarningMessage.ToString().IndexOf(uiMessage) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(uiMessage);
                }


                string QT_ms_input = dataGridView1["QT_ms_input", i].Value.ToString();
                uiMessage = error_message.ui_saved_message(QT_ms_input);
                if (uiMessage != "")
                {
                    QT_ms_input = "";
                    if (sbUIWarningMessage.ToString().IndexOf(uiMessage) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(uiMessage);
                }



                // aid and sequence get the marker value, not the row's numbers.
                aid = general.eJetMicro_SystemVariable_null_string();
                sequence = general.eJetMicro_SystemVariable_null_string();
                resultErr = db_aid02_test_PartOne.update(
                     aid          //
                     , waveCode         //
                     , record_line         //
                     , PD_ms_input    //
                     , PRI_ms_input  //
                     , QRSD_ms_input  //
                     , QT_ms_input     //
                     , sequence        //
                );
                SQLarray.Add(resultErr);
            }

            string[] TransArray = (string[])SQLarray.ToArray(typeof(string));
            string resultErrMasterLine = evteRio.DBfunc.DB_doCommandS(TransArray);
            // With if_show_message false, as before filter changes, a successful save is silent; a
            // failed save always shows a message.
            if (resultErrMasterLine == "")
            {
                if (if_show_message == true)
                {
                    // Collected warnings are shown in place of the "Data Saved!" message.
                    if (sbUIWarningMessage.ToString() == "")
                        System.Windows.Forms.MessageBox.Show("Data Saved!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        System.Windows.Forms.MessageBox.Show(sbUIWarningMessage.ToString());
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("update fail=" + resultErrMasterLine);
            }
        }

        /// <summary>
        /// Saves grid two in the normal layout. For each row it queues twelve transformation-table
        /// updates, one per lead, placing that lead's value in the Q, R or S slot named by the
        /// row's duration code, and then one PartTwo update with all twelve values: thirteen
        /// statements per row.
        /// </summary>
        private StringBuilder DoSaveGridViewDataTest(ref System.Collections.ArrayList SQLarrays)
        {
            string resultErr = "";
            string aid = general.eJetMicro_SystemVariable_null_string();
            string sequence = general.eJetMicro_SystemVariable_null_string();
            StringBuilder sbUIWarningMessage = new StringBuilder();
            String msg = "";



            // These three hold the Q, R and S slots of one transformation update. They are reset
            // to the marker before each lead, so only the slot matching the row's duration code
            // carries a value.
            string lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                string column_name = "";
                string wave_code2 = dataGridView2["wave_code2", i].Value.ToString();
                string record_line = dataGridView2["record_line2", i].Value.ToString();
                string duration_code = dataGridView2["duration_code", i].Value.ToString();
                string lead01v = dataGridView2["lead01v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead01v);
                if (msg != "")
                {
                    lead01v = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                // The lead code serves as the key of the transformation row.
                column_name = "lead01v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();

                // Example: a row with duration code "R_duration" and 88 in lead01v puts 88 in
                // lead02v_R and leaves Q and S as the marker. A duration code other than the three
                // leaves all three slots as the marker.
                if (duration_code == "Q_duration") lead01v_Q = lead01v;
                if (duration_code == "R_duration") lead02v_R = lead01v;
                if (duration_code == "S_duration") lead03v_S = lead01v;

                // The fifth argument, the row's name field, is given the marker.
                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);

                string lead02v = dataGridView2["lead02v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead02v);
                if (msg != "")
                {
                    lead02v = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead02v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();

                if (duration_code == "Q_duration") lead01v_Q = lead02v;
                if (duration_code == "R_duration") lead02v_R = lead02v;
                if (duration_code == "S_duration") lead03v_S = lead02v;

                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);

                string lead03v = dataGridView2["lead03v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead03v);
                if (msg != "")
                {
                    lead03v = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead03v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead03v;
                if (duration_code == "R_duration") lead02v_R = lead03v;
                if (duration_code == "S_duration") lead03v_S = lead03v;

                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);

                string lead04v_temp = dataGridView2["lead04v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead04v_temp);
                if (msg != "")
                {
                    lead04v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead04v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead04v_temp;
                if (duration_code == "R_duration") lead02v_R = lead04v_temp;
                if (duration_code == "S_duration") lead03v_S = lead04v_temp;

                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);


                string lead05v_temp = dataGridView2["lead05v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead05v_temp);
                if (msg != "")
                {
                    lead05v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead05v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead05v_temp;
                if (duration_code == "R_duration") lead02v_R = lead05v_temp;
                if (duration_code == "S_duration") lead03v_S = lead05v_temp;

                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);


                string lead06v_temp = dataGridView2["lead06v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead06v_temp);
                if (msg != "")
                {
                    lead06v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead06v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead06v_temp;
                if (duration_code == "R_duration") lead02v_R = lead06v_temp;
                if (duration_code == "S_duration") lead03v_S = lead06v_temp;

                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);


                string lead07v_temp = dataGridView2["lead07v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead07v_temp);
                if (msg != "")
                {
                    lead07v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead07v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead07v_temp;
                if (duration_code == "R_duration") lead02v_R = lead07v_temp;
                if (duration_code == "S_duration") lead03v_S = lead07v_temp;
                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);


                string lead08v_temp = dataGridView2["lead08v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead08v_temp);
                if (msg != "")
                {
                    lead08v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead08v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead08v_temp;
                if (duration_code == "R_duration") lead02v_R = lead08v_temp;
                if (duration_code == "S_duration") lead03v_S = lead08v_temp;
                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);


                string lead09v_temp = dataGridView2["lead09v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead09v_temp);
                if (msg != "")
                {
                    lead09v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead09v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead09v_temp;
                if (duration_code == "R_duration") lead02v_R = lead09v_temp;
                if (duration_code == "S_duration") lead03v_S = lead09v_temp;
                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);


                string lead10v_temp = dataGridView2["lead10v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead10v_temp);
                if (msg != "")
                {
                    lead10v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead10v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead10v_temp;
                if (duration_code == "R_duration") lead02v_R = lead10v_temp;
                if (duration_code == "S_duration") lead03v_S = lead10v_temp;
                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);

                string lead11v_temp = dataGridView2["lead11v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead11v_temp);
                if (msg != "")
                {
                    lead11v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead11v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead11v_temp;
                if (duration_code == "R_duration") lead02v_R = lead11v_temp;
                if (duration_code == "S_duration") lead03v_S = lead11v_temp;
                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);


                string lead12v_temp = dataGridView2["lead12v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead12v_temp);
                if (msg != "")
                {
                    lead12v_temp = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                column_name = "lead12v";
                lead01v_Q = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_R = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_S = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "Q_duration") lead01v_Q = lead12v_temp;
                if (duration_code == "R_duration") lead02v_R = lead12v_temp;
                if (duration_code == "S_duration") lead03v_S = lead12v_temp;
                resultErr =
                    db_aid02_test_PartTwo_transformation.update(
                        aid                     //           
                        , wave_code2            //           
                        , record_line           //           
                        , column_name           //   
                        , general.eJetMicro_SystemVariable_null_string() //
                        , lead01v_Q             //                    
                        , lead02v_R             //
                        , lead03v_S             //
                        , sequence              //
                    );
                SQLarrays.Add(resultErr);

                // The PartTwo row itself is keyed by wave, record line and duration code; entries
                // rejected above go in as empty strings.
                resultErr = db_aid02_test_PartTwo.update(
                     aid          //         
                     , wave_code2         //         
                     , record_line         //         
                     , duration_code         //         
                     , general.eJetMicro_SystemVariable_null_string()   //         
                     , lead01v    //         
                     , lead02v    //         
                     , lead03v    //         
                     , lead04v_temp    //         
                     , lead05v_temp    //         
                     , lead06v_temp    //         
                     , lead07v_temp    //         
                     , lead08v_temp    //         
                     , lead09v_temp    //         
                     , lead10v_temp    //         
                     , lead11v_temp    //         
                     , lead12v_temp    //         
                     , sequence        //
                );

                SQLarrays.Add(resultErr);


            }

            // Warnings are handed back for SaveGridViewData to extend and show.
            return sbUIWarningMessage;
        }

        /// <summary>
        /// Saves grid two in the transformed layout, where each row is one lead and its first three
        /// cells hold Q, R and S. For each row it queues three PartTwo updates, one each for
        /// Q_duration, R_duration and S_duration with only the row's lead column set, and then one
        /// transformation update with all three values: four statements per row.
        /// </summary>
        private StringBuilder DoSaveGridViewDataTestTransformation(ref System.Collections.ArrayList SQLarrays)
        {
            string resultErr = "";
            string aid = general.eJetMicro_SystemVariable_null_string();
            string sequence = general.eJetMicro_SystemVariable_null_string();
            StringBuilder sbUIWarningMessage = new StringBuilder();
            String msg = "";

            string lead01v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead02v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead03v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();

            string lead04v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead05v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead06v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead07v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead08v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead09v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead10v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead11v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
            string lead12v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                
                string wave_code2 = dataGridView2["wave_code2", i].Value.ToString();
                string record_line = dataGridView2["record_line2", i].Value.ToString();
                // In this layout the duration_code column is bound to lead_code, so this holds the
                // row's lead code.
                string duration_code = dataGridView2["duration_code", i].Value.ToString();

                string column_name = "";

                string lead01v_input = dataGridView2["lead01v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead01v_input);
                if (msg != "")
                {
                    lead01v_input = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                // Key of the PartTwo row for Q durations.
                column_name = "Q_duration";
                lead01v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead04v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead05v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead06v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead07v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead08v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead09v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead10v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead11v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead12v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                // Exactly one of the twelve slots gets the value, picked by the row's lead code;
                // for example, lead code "lead03v" with 40 in the Q cell puts 40 in lead03v_temp
                // for the Q_duration row, and the other eleven leads get the marker.
                if (duration_code == "lead01v") lead01v_temp = lead01v_input;
                if (duration_code == "lead02v") lead02v_temp = lead01v_input;
                if (duration_code == "lead03v") lead03v_temp = lead01v_input;
                if (duration_code == "lead04v") lead04v_temp = lead01v_input;
                if (duration_code == "lead05v") lead05v_temp = lead01v_input;
                if (duration_code == "lead06v") lead06v_temp = lead01v_input;
                if (duration_code == "lead07v") lead07v_temp = lead01v_input;
                if (duration_code == "lead08v") lead08v_temp = lead01v_input;
                if (duration_code == "lead09v") lead09v_temp = lead01v_input;
                if (duration_code == "lead10v") lead10v_temp = lead01v_input;
                if (duration_code == "lead11v") lead11v_temp = lead01v_input;
                if (duration_code == "lead12v") lead12v_temp = lead01v_input;

                resultErr = db_aid02_test_PartTwo.update(
                     aid          //         
                     , wave_code2         //         
                     , record_line         //         
                     , column_name         //         
                     , general.eJetMicro_SystemVariable_null_string()   //         
                     , lead01v_temp    //         
                     , lead02v_temp    //         
                     , lead03v_temp    //         
                     , lead04v_temp    //         
                     , lead05v_temp    //         
                     , lead06v_temp    //         
                     , lead07v_temp    //         
                     , lead08v_temp    //         
                     , lead09v_temp    //         
                     , lead10v_temp    //         
                     , lead11v_temp    //         
                     , lead12v_temp    //         
                     , sequence        //
                );
                SQLarrays.Add(resultErr);

                string lead02v_input = dataGridView2["lead02v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead02v_input);
                if (msg != "")
                {
                    lead02v_input = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                // Same steps for R, with every slot reset to the marker first.
                column_name = "R_duration";
                lead01v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead04v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead05v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead06v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead07v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead08v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead09v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead10v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead11v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead12v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "lead01v") lead01v_temp = lead02v_input;
                if (duration_code == "lead02v") lead02v_temp = lead02v_input;
                if (duration_code == "lead03v") lead03v_temp = lead02v_input;
                if (duration_code == "lead04v") lead04v_temp = lead02v_input;
                if (duration_code == "lead05v") lead05v_temp = lead02v_input;
                if (duration_code == "lead06v") lead06v_temp = lead02v_input;
                if (duration_code == "lead07v") lead07v_temp = lead02v_input;
                if (duration_code == "lead08v") lead08v_temp = lead02v_input;
                if (duration_code == "lead09v") lead09v_temp = lead02v_input;
                if (duration_code == "lead10v") lead10v_temp = lead02v_input;
                if (duration_code == "lead11v") lead11v_temp = lead02v_input;
                if (duration_code == "lead12v") lead12v_temp = lead02v_input;
                resultErr = db_aid02_test_PartTwo.update(
                     aid          //         
                     , wave_code2         //         
                     , record_line         //         
                     , column_name         //         
                     , general.eJetMicro_SystemVariable_null_string()   //         
                     , lead01v_temp    //         
                     , lead02v_temp    //         
                     , lead03v_temp    //         
                     , lead04v_temp    //         
                     , lead05v_temp    //         
                     , lead06v_temp    //         
                     , lead07v_temp    //         
                     , lead08v_temp    //         
                     , lead09v_temp    //         
                     , lead10v_temp    //         
                     , lead11v_temp    //         
                     , lead12v_temp    //         
                     , sequence        //
                );
                SQLarrays.Add(resultErr);

                string lead03v_input = dataGridView2["lead03v", i].Value.ToString();
                msg = error_message.ui_saved_message(lead03v_input);
                if (msg != "")
                {
                    lead03v_input = "";
                    if (sbUIWarningMessage.ToString().IndexOf(msg) == -1)
                        sbUIWarningMessage = sbUIWarningMessage.Append(msg);
                }
                // Same steps for S.
                column_name = "S_duration";
                lead01v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead02v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead03v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead04v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead05v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead06v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead07v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead08v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead09v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead10v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead11v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                lead12v_temp = evteRio.general.eJetMicro_SystemVariable_null_string();
                if (duration_code == "lead01v") lead01v_temp = lead03v_input;
                if (duration_code == "lead02v") lead02v_temp = lead03v_input;
                if (duration_code == "lead03v") lead03v_temp = lead03v_input;
                if (duration_code == "lead04v") lead04v_temp = lead03v_input;
                if (duration_code == "lead05v") lead05v_temp = lead03v_input;
                if (duration_code == "lead06v") lead06v_temp = lead03v_input;
                if (duration_code == "lead07v") lead07v_temp = lead03v_input;
                if (duration_code == "lead08v") lead08v_temp = lead03v_input;
                if (duration_code == "lead09v") lead09v_temp = lead03v_input;
                if (duration_code == "lead10v") lead10v_temp = lead03v_input;
                if (duration_code == "lead11v") lead11v_temp = lead03v_input;
                if (duration_code == "lead12v") lead12v_temp = lead03v_input;
                resultErr = db_aid02_test_PartTwo.update(
                     aid          //         
                     , wave_code2         //         
                     , record_line         //         
                     , column_name         //         
                     , general.eJetMicro_SystemVariable_null_string()   //         
                     , lead01v_temp    //         
                     , lead02v_temp    //         
                     , lead03v_temp    //         
                     , lead04v_temp    //         
                     , lead05v_temp    //         
                     , lead06v_temp    //         
                     , lead07v_temp    //         
                     , lead08v_temp    //         
                     , lead09v_temp    //         
                     , lead10v_temp    //         
                     , lead11v_temp    //         
                     , lead12v_temp    //         
                     , sequence        //
                );
                SQLarrays.Add(resultErr);



                // Transformation row keyed by wave, record line and lead code, carrying all three
                // entries.
                resultErr = db_aid02_test_PartTwo_transformation.update(
                     aid          //         
                     , wave_code2         //         
                     , record_line         //         
                     , duration_code         //         
                     , general.eJetMicro_SystemVariable_null_string()   //         
                     , lead01v_input    //         
                     , lead02v_input    //         
                     , lead03v_input    //         
                     , sequence        //
                );
                SQLarrays.Add(resultErr);


            }

            return sbUIWarningMessage;
        }

        /// <summary>
        /// Switches to the result panel and loads the result page from the address returned by
        /// http_start_location, with testing_master_aid set to "2".
        /// </summary>
        private void ShowTestingResult()
        {
            // The setter shows panelResult, hides panelData and raises DataVisibleChanged.
            IsDataVisible = false;

            string raType = "2";
            string resultURL = general.http_start_location() + "?testing_master_aid=" + raType;
            if (general.IsNumeric(raType))
            {
                // Clearing DocumentText first blanks any earlier result before the new page loads.
                webBrowserResult.DocumentText = "";
                webBrowserResult.Navigate(resultURL);
            }
        }

        /// <summary>
        /// Labels and colors grid one after binding or editing. It runs again the query the grid
        /// was bound with and reads header text from that view by row index, so it relies on the
        /// grid rows and the view rows being in the same order.
        /// </summary>
        private void RunDataBindingCompleteEvent1()
        {
            // check parameter
            string waveForm = "";
            if (this.comb_wave_code.SelectedValue != null)
            {
                waveForm = this.comb_wave_code.SelectedValue.ToString();
            }

            // check parameter
            string dataMode = "";
            if (this.radioDigital.Checked)
            {
                dataMode = "Digital";
            }
            if (this.radioAnalog.Checked)
            {
                dataMode = "Analog";
            }

            // check parameter
            String selectedRecordNo = "";
            if (this.comboAnalogRecordLine.SelectedValue != null)
            {
                selectedRecordNo = this.comboAnalogRecordLine.SelectedValue.ToString();
            }

            string strSQL = db_aid02_test_PartOne.test_search(waveForm, dataMode, selectedRecordNo);
            System.Data.DataView dv = evteRio.DBfunc.db_getDV(strSQL);


            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string header_tail = "  " + "[Record " + evteRio.DBfunc.DBNull_str(dv[i]["record_line"], "") + "]   ";
                string header_head = " " + "[" + evteRio.DBfunc.DBNull_str(dv[i]["wave_code"], "") + "]" + " ";
                // Digital mode drops the record part, leaving " [X] ".
                if (this.radioDigital.Checked)
                {
                    header_tail = "";
                }
                string header = header_head + header_tail;
                dataGridView1.Rows[i].HeaderCell.Value = header;
            }


            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    // Non-numeric cells turn light blue when blank and yellow when they hold text;
                    // numeric cells start ghost white and may turn pink below.
                    if (!general.IsNumeric(dataGridView1.Rows[i].Cells[j].Value.ToString()))
                    {
                        if (dataGridView1.Rows[i].Cells[j].Value.ToString().Trim() == "")
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.LightBlue;
                        else
                            dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                    }
                    else
                    {
                        // Hidden key columns with numeric content also pass through here and stay
                        // ghost white, since only cells 0 to 3 are range-checked.
                        dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.GhostWhite;
                        string waveCode = evteRio.DBfunc.DBNull_str(dv[i]["wave_code"], "");
                        // Cell index plus 1 gives the measure type, so cells 0..3 map to types
                        // 1..4. Only those are range-checked, and only when the warning box is
                        // ticked.
                        int nMsType = j + 1;
                        System.Decimal nValue = System.Convert.ToDecimal(dataGridView1.Rows[i].Cells[j].Value.ToString());
                        if (this.chk_warning_color.Checked == true
                                && nMsType <= 4 && nMsType >= 1)
                        {
                            if (!check_if_value_normal_partOne(waveCode, nMsType, nValue))
                            {
                                dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.Pink;
                                // abnormal_count is not reset here; RunDataBindingCompleteEvent2
                                // resets it.
                                abnormal_count = abnormal_count + 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Labels and colors grid two. It chooses the query and the row-name column by layout, then
        /// range-checks lead values in the normal layout, or Q/R/S values against the lead taken
        /// from the row's lead code in the transformed one.
        /// </summary>
        private void RunDataBindingCompleteEvent2()
        {
            // The static count is reset before grid two's pink cells are counted.
            abnormal_count = 0;

            // check parameter
            string waveCode = "";
            if (this.comb_wave_code.SelectedValue != null)
            {
                waveCode = this.comb_wave_code.SelectedValue.ToString();
            }

            // check parameter
            string duration_code = "";
            if (this.comboDurationCode.SelectedValue != null)
            {
                duration_code = this.comboDurationCode.SelectedValue.ToString();
            }

            // check parameter
            string dataMode = "";
            if (this.radioDigital.Checked)
            {
                dataMode = "Digital";
            }
            if (this.radioAnalog.Checked)
            {
                dataMode = "Analog";
            }

            // check parameter
            String selectedRecordNo = "";
            if (this.comboAnalogRecordLine.SelectedValue != null)
            {
                selectedRecordNo = this.comboAnalogRecordLine.SelectedValue.ToString();
            }

            string strSQL = "";
            string ColumnName = "";

            // The row-name column differs: duration_type_name in the normal layout and
            // lead_type_name in the transformed one. Any other table name leaves the query empty.
            switch(CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
            {
                case "aid02_test_PartTwo":
                    strSQL = db_aid02_test_PartTwo.test_search(waveCode, duration_code, dataMode, selectedRecordNo);
                    ColumnName = "duration_type_name";
                    break;
                case "aid02_test_PartTwo_transformation":
                    strSQL = db_aid02_test_PartTwo_transformation.test_search(waveCode, duration_code, dataMode, selectedRecordNo);
                    ColumnName = "lead_type_name";
                    break;
                default:
                    break;
            }

            System.Data.DataView dv = evteRio.DBfunc.db_getDV(strSQL);


            // Rows of the requeried view are matched to grid rows by index, as in grid one.
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                string header_tail = "  " + "[Record " + evteRio.DBfunc.DBNull_str(dv[i]["record_line"], "") + "]   ";
                string header_head = " " + "[" + evteRio.DBfunc.DBNull_str(dv[i]["wave_code"], "") + "]" + " ";
                if (this.radioDigital.Checked)
                {
                    header_tail = "";
                }
                // Example, analog: " [X]   [Record 2]   " followed by the row's duration or lead
                // name.
                string header =
                    header_head
                    + header_tail
                    + evteRio.DBfunc.DBNull_str(dv[i][ColumnName], "");
                dataGridView2.Rows[i].HeaderCell.Value = header;
            }


            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView2.Columns.Count; j++)
                {
                    if (!general.IsNumeric(dataGridView2.Rows[i].Cells[j].Value.ToString()))
                    {
                        if (dataGridView2.Rows[i].Cells[j].Value.ToString().Trim() == "")
                            dataGridView2.Rows[i].Cells[j].Style.BackColor = Color.LightBlue;
                        else
                            dataGridView2.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                    }
                    else
                    {

                        dataGridView2.Rows[i].Cells[j].Style.BackColor = Color.GhostWhite;
                        string wave_code = evteRio.DBfunc.DBNull_str(dv[i]["wave_code"], "");
                        System.Decimal nValue = System.Convert.ToDecimal(dataGridView2.Rows[i].Cells[j].Value.ToString());

                        // The check depends on the layout, and any other table name leaves numeric
                        // cells ghost white.
                        switch (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName)
                        {
                            case "aid02_test_PartTwo":
                                // The duration code comes from the requeried view, not from the
                                // grid.
                                duration_code = evteRio.DBfunc.DBNull_str(dv[i]["duration_code"], "");
                                // Cell index j maps to lead j + 1, so cells 0..11 are leads 1..12.
                                // Cells outside that range are not range-checked.
                                int nColumn = j + 1;
                                if (this.chk_warning_color.Checked == true
                                    && nColumn <= 12 && nColumn >= 1)
                                {
                                    if (!check_if_value_normal(wave_code, duration_code, nColumn, nValue))
                                    {
                                        dataGridView2.Rows[i].Cells[j].Style.BackColor = Color.Pink;
                                        abnormal_count = abnormal_count + 1;
                                    }
                                }
                                break;
                            case "aid02_test_PartTwo_transformation":
                                // In the transformed layout, cells 0..2 map to 1..3, which is Q,
                                // R, S. The lead number comes from the row's lead code, e.g.
                                // "lead07v" → "7" → 7 and "lead11v" → "11" → 11.
                                int nLead = j + 1;
                                // Cells past the third get no duration name; the range test below
                                // skips them anyway.
                                string duration_name = "";
                                if (nLead == 1)
                                    duration_name = "Q_duration";
                                if (nLead == 2)
                                    duration_name = "R_duration";
                                if (nLead == 3)
                                    duration_name = "S_duration";

                                // The code is read from the grid cell, which holds the lead code
                                // in this layout. It is parsed for every numeric cell, hidden
                                // columns included, before the range test.
                                string strDurationCode = dataGridView2.Rows[i].Cells["duration_code"].Value.ToString();
                                strDurationCode = strDurationCode.Replace("lead0", "");
                                strDurationCode = strDurationCode.Replace("lead", "");
                                strDurationCode = strDurationCode.Replace("v", "");
                                int nActualLead = Convert.ToInt32(strDurationCode);

                                if (this.chk_warning_color.Checked == true
                                    && nLead <= 3 && nLead >= 1)
                                {
                                    // Standards are looked up by duration name here, so a given
                                    // lead and duration is checked against the same standard value
                                    // in both layouts.
                                    if (!check_if_value_normal(wave_code, duration_name, nActualLead, nValue))
                                    {
                                        dataGridView2.Rows[i].Cells[j].Style.BackColor = Color.Pink;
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
        /// Check if in the form where changed its data display orientation
        /// </summary>
        private bool IsTransformation
        {
            // Save, clear and completeness code branch on this.
            get { return CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo_transformation"; }
        }

        /// <summary>
        /// Blanks Q, R and S of one lead row, in the transformation table and in PartTwo's Q/R/S
        /// duration rows at that lead's column. Other lead columns get the null marker.
        /// </summary>
        private void AddClearTransformationRow(System.Collections.ArrayList DBarray, string waveCode, string recordLine, string leadCode)
        {
            // The marker value goes into every field that is not being cleared.
            string nullMarker = general.eJetMicro_SystemVariable_null_string();
            string[] leads = new string[12];
            for (int k = 0; k < 12; k++)
            {
                // "lead{0:00}v" pads to two digits, so k = 6 gives "lead07v"; only the slot equal
                // to the row's lead code becomes "".
                leads[k] = (leadCode == string.Format("lead{0:00}v", k + 1)) ? "" : nullMarker;
            }
            // This lead's value is cleared in three PartTwo rows (Q, R, S), and then all three
            // values of the transformation row are cleared: four statements per call.
            foreach (string durationName in new string[] { "Q_duration", "R_duration", "S_duration" })
            {
                DBarray.Add(db_aid02_test_PartTwo.update(
                    nullMarker, waveCode, recordLine, durationName, nullMarker
                    , leads[0], leads[1], leads[2], leads[3], leads[4], leads[5]
                    , leads[6], leads[7], leads[8], leads[9], leads[10], leads[11]
                    , nullMarker));
            }
            DBarray.Add(db_aid02_test_PartTwo_transformation.update(
                nullMarker, waveCode, recordLine, leadCode, nullMarker, "", "", "", nullMarker));
        }

        /// <summary>
        /// Check if the data have been input entirely
        /// </summary>
        /// <returns>Whether the selected filter have data input</returns>
        private bool CheckInputDataComplete()
        {
            // Only need to check the sheet partOne is not empty
            // The partTwo are synced with it according to default rule
            DataView dvPartOne = DBfunc.db_getDV(GetTestingDataQueryFilterPartOne());

            // The four measure columns of PartOne.
            string[] partOneColumns = new string[] { 
                "PD_ms_input", 
                "PRI_ms_input", 
                "QRSD_ms_input", 
                "QT_ms_input", 
            };

            // check empty on one column, the rows should always also be empty
            // Also, the default value for some input, check initial ""
            foreach (string partOneColumn in partOneColumns)
            {
                // The first row sets the expected state; an empty view has nothing to check.
                bool bEmpty = dvPartOne.Count == 0 || string.IsNullOrEmpty(DBfunc.DBNull_str(dvPartOne[0][partOneColumn], ""));
                // Example: PD filled on rows 1 and 2 but blank on row 3 flips the XOR and returns
                // false, while a column blank on every row passes.
                for (int i = 0; i < dvPartOne.Count; i++)
                {
                    // if not match the partProperty, no input
                    if (string.IsNullOrEmpty(DBfunc.DBNull_str(dvPartOne[i][partOneColumn], "")) ^ bEmpty) 
                        return false;
                }
            }

            // check if transformation exist, if so check the transfered data if there's empty input
            if (IsTransformation)
            {
                // The three value columns of the transformed layout.
                string[] partTwoTData = new string[] {
                        "Q_duration",
                        "R_duration",
                        "S_duration", };

                DataView dvPartTwo = DBfunc.db_getDV(GetTestingDataQueryFilterPartTwo());

                // Rows are taken in groups of 12, one group per lead set. A last, shorter group is
                // checked up to the final row.
                for (int i = 0; i < dvPartTwo.Count; i+=12)
                {
                    foreach (string propertyName in partTwoTData)
                    {
                        bool bEmpty = string.IsNullOrEmpty(DBfunc.DBNull_str(dvPartTwo[i][propertyName], ""));
                        // j stops at 12 or at the end of the view, whichever comes first; with 30
                        // rows the groups start at 0, 12 and 24, and the last group has six rows.
                        for (int j = 0; j < 12 && i + j < dvPartTwo.Count; j++)
                        {
                            if (string.IsNullOrEmpty(DBfunc.DBNull_str(dvPartTwo[i+j][propertyName], "")) ^ bEmpty)
                                return false;
                        }
                    }
                }
            }
            else
            {
                // if no transformation, check the partTwo data
                string[] partTwoColumns = new string[12]; 
                // Builds the names "lead01v" to "lead12v".
                for (int i = 0; i < partTwoColumns.Length; i++)
                {
                    partTwoColumns[i] = string.Format("lead{0:00}v", i+1);
                }

                // No need to check default rows since its matched to preset values
                DataView dvPartTwo = DBfunc.db_getDV(GetTestingDataQueryFilterPartTwo());

                // check empty on one column, the rows should always also be empty
                // Also, the default value for some input, check initial ""
                for (int i = 0; i < dvPartTwo.Count; i++)
                {
                    // All twelve leads of a row must match lead01v's state: a row with eleven
                    // values and one blank lead fails.
                    bool bEmpty = string.IsNullOrEmpty(DBfunc.DBNull_str(dvPartTwo[i][partTwoColumns[0]], ""));
                    foreach (string partTwoColumn in partTwoColumns)
                    {
                        // if not match the partProperty, no input
                        if (string.IsNullOrEmpty(DBfunc.DBNull_str(dvPartTwo[i][partTwoColumn], "")) ^ bEmpty)
                            return false;
                    }
                }
            }

            // Reached only when every checked column passed.
            return true;
        }

        #endregion

        #region Event handlers

        private void onGetTestingResultClick(object sender, EventArgs e )
        {
        }

        private void onCloseTestingResultClick(object sender, EventArgs e)
        {
            // Returns from the result panel to the data panel, raising DataVisibleChanged through
            // the setter.
            IsDataVisible = true;
        }

        private void onSaveClick(object sender, EventArgs e)
        {
            
        }

        private void onResultMethodHelpClick(object sender, EventArgs e)
        {
            // Opens the help page for the analog result methods.
            eJet_form_helpbrowser.Show("ResultMethod_Help");
        }

        private void onReportHelpClick(object sender, EventArgs e)
        {
            eJet_form_helpbrowser.Show("Report_Help");
        }

        /// <summary>
        /// Exports an HTML document, with Word namespaces, under a .rtf name. The name is "MivoZa"
        /// + testing name + yyMMddHHmmss, for example "MivoZaRun A (Digital)240305143012.rtf".
        /// </summary>
        private void onExportResultReportClick(object sender, EventArgs e)
        {
            DialogResult dr = new DialogResult();
            // Nothing is written unless the folder dialog returns OK.
            dr = this.folderBrowserDialogExport.ShowDialog();
            if (dr == DialogResult.OK)
            {
                String path = folderBrowserDialogExport.SelectedPath;

                //generate filename
                String configRtfFileName = "MivoZa" + CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global + System.DateTime.Now.ToString("yyMMddHHmmss");
                // The testing date comes from the picker in MM/dd/yyyy form and is passed to every
                // report section.
                String testingDate = dateTimePicker1.Value.ToString("MM/dd/yyyy");

                StringBuilder sbReport = new StringBuilder();
                sbReport.Append("<html xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:word\" xmlns=\"http://www.w3.org/TR/REC-html40\">");
                sbReport.Append("<head>\n");
                sbReport.Append("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\n");
                sbReport.Append("<title>MivoZa Reports</title>\n");
                sbReport.Append("<style type='text/css'>\n");
                sbReport.Append(HtmlCss.getCSS_forReport());
                sbReport.Append("</style>\n");
                sbReport.Append("</head>\n");
                sbReport.Append("<body>\n");
                sbReport.Append(aid02_test_report.getHtmlSummary(true, testingDate));
                sbReport.Append("<br/><br/><br/>");

                // Unlike the wave combo, this query has no type_code filter, so every wave code
                // gets a section, except CAL50000 while NeedTestCAL50000 is off.
                string strSQL = " select * from wave_code order by sequence ";
                if (!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
                {
                    strSQL = " select * from wave_code "
                            + " where wave_code <> 'CAL50000' "
                            + " order by sequence ";
                }
                System.Data.DataView dvWaveCode = evteRio.DBfunc.db_getDV(strSQL);
                for (int i = 0; i < dvWaveCode.Count; i++)
                {
                    string waveCode = evteRio.DBfunc.DBNull_str(dvWaveCode[i]["wave_code"], "");
                    sbReport.Append(aid02_test_report.get_html_master_line_report_Trsnfomation_part_two(waveCode, "", true, testingDate));
                    sbReport.Append("<br/><br/><br/>");
                }

                // Order of sections in the file: summary, grid-two sections per wave, the PartOne
                // section, one section per Pms code, then one per duration code.
                sbReport.Append(aid02_test_report.get_html_master_line_report_Trsnfomation_part_one(testingDate));
                sbReport.Append("<br/><br/><br/>");

                strSQL = " select * from Pms_code order by sequence ";
                System.Data.DataView dvPmsCode = evteRio.DBfunc.db_getDV(strSQL);
                for (int i = 0; i < dvPmsCode.Count; i++)
                {
                    string durationCode = evteRio.DBfunc.DBNull_str(dvPmsCode[i]["duration_code"], "");
                    sbReport.Append(aid02_test_report.get_html_master_line_report(durationCode, "", true, testingDate));
                    sbReport.Append("<br/><br/><br/>");
                }

                strSQL = " select * from duration_code order by sequence ";
                System.Data.DataView dvDurationCode = evteRio.DBfunc.db_getDV(strSQL);
                for (int i = 0; i < dvDurationCode.Count; i++)
                {
                    string durationCode = evteRio.DBfunc.DBNull_str(dvDurationCode[i]["duration_code"], "");
                    sbReport.Append(aid02_test_report.get_html_master_line_report(durationCode, "", true, testingDate));
                    sbReport.Append("<br/><br/><br/>");
                }

                sbReport.Append("<br/><br/><br/>");
                sbReport.Append("</body></html>\n");

                // StreamWriter with only a path overwrites any file of that name and writes UTF-8,
                // which matches the charset in the meta tag.
                System.IO.StreamWriter file = new System.IO.StreamWriter(path + "\\" + configRtfFileName + ".rtf");
                file.WriteLine(sbReport.ToString());
                file.Close();

                MessageBox.Show("Testing Result has been exported!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }


        /// <summary>
        /// Toggles grid two between the normal and transformed layouts.
        /// </summary>
        private void onSwitchCoulmnRowClick(object sender, EventArgs e)
        {

            // Saving comes first, while test02_TableName still names the layout the grid is
            // showing; saving after the switch would read the cells under the other layout's
            // rules.
            SaveGridViewData(false);

            // switched keeps the second test from flipping the name straight back.
            bool switched = false;
            if (!switched && CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo")
            {
                CTS_CSE_HoldingCurrentSelectedValue.test02_TableName = "aid02_test_PartTwo_transformation";
                switched = true;
            }

            if (!switched && CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo_transformation")
            {
                CTS_CSE_HoldingCurrentSelectedValue.test02_TableName = "aid02_test_PartTwo";
                switched = true;
            }

            // The columns are remapped, the filter list is rebuilt from the other code table
            // starting at "All", and the grids reload.
            switch_datagrid_columnName();
            InitDurationCombo();
            LoadGridViewData();
        }

        private void onDataGridView1CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recoloring after each edit keeps pink and yellow marks current without a reload;
            // listeners of DataGridViewValueChanged are told as well.
            RunDataBindingCompleteEvent1();
            if (DataGridViewValueChanged != null)
                DataGridViewValueChanged();
        }

        private void onDataGridView2CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Edits in grid two only recolor here; its CellValueChanged handler raises the change
            // event.
            RunDataBindingCompleteEvent2();
        }

        private void onDataGridView1CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (DataGridViewValueChanged != null)
                DataGridViewValueChanged();
        }

        private void onDataGridView2CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (DataGridViewValueChanged != null)
                DataGridViewValueChanged();
        }

        #endregion

        #region IPageControl 成员

	    /// <summary>
	    /// True while Digital mode is selected.
	    /// </summary>
	    public bool IsDigitalSelected
	    {
		    get { return this.radioDigital.Checked; }
	    }

	    public bool IsDataVisible
	    {
		    get
		    {
			    return panelData.Visible;
		    }
		    // Private setter: panelData and panelResult are shown opposite each other, and
		    // DataVisibleChanged fires on every set, even when the value does not change.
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

	    public bool IsDataEmpty
	    {
            // Returns false as soon as any measure or value cell holds non-blank text, and true
            // when every checked cell is blank, including when the grids have no rows.
            get
            {
                // Data1
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    // Cells 0..3 are checked; any non-blank cell means the grid holds data.
                    for (int j = 0; j < 4; j++)
                    {
                        if (this.dataGridView1.Rows[i].Cells[j].Value.ToString().Trim() != "")
                        {
                            return false;
                        }
                    }
                }

                // Data2
                int startCol = 0;
                // The normal layout checks twelve lead columns; the transformed one checks only
                // the three Q/R/S columns, because the other nine are hidden.
                int columnCnt = (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName == "aid02_test_PartTwo") ? 12 : 3;
                int endCol = startCol + columnCnt;
                for (int i = 0; i < this.dataGridView2.Rows.Count; i++)
                {
                    for (int j = startCol; j < endCol; j++)
			        {
                        if (this.dataGridView2.Rows[i].Cells[j].Value != null && this.dataGridView2.Rows[i].Cells[j].Value.ToString().Trim() != "")
			    {
				            return false;
			    }
			        }
                }
                return true;
            }
	    }


	    /// <summary>
	    /// Runs the comparison. It saves edits, stops with an error when input is only partly
	    /// filled, and stops when the license is unverified after opening the dialog. It then runs
	    /// report steps 1 (part one, part two), 2 and 3 in order, stopping at the first non-empty
	    /// error. On success the testing name's mode suffix is replaced, so "Run A (Digital)" run
	    /// in Analog mode becomes "Run A (Analog)", and the result panel is shown.
	    /// </summary>
	    public void onCompare()
	    {
            // save to db
		    SaveGridViewData(false);

		    // check input data
		    if (!CheckInputDataComplete())
		    {
			    // Nothing is compared while the input is incomplete.
			    MessageBox.Show("Error: the testing data is not complete", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
		    }

            // check license
            if (!if_verify_this_ThirdParty_license(true))
            {
                return;
            }

            // determine type
            string typeCode = "";
            // Analog wins if both buttons were checked.
            if (this.radioDigital.Checked) typeCode = "Digital";
            if (this.radioAnalog.Checked) typeCode = "Analog";

            // Analog ResultType
            CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type = "";
            // The report type was just set to empty, so digital runs pass an empty type; analog
            // runs use the selected Id.
            if (this.radioAnalog.Checked)
            {
                CTS_CSE_HoldingCurrentSelectedValue.aid01_test_Analog_Report_Type = this.combAnalogResultType.SelectedValue.ToString();
            }

            string ret;

            // step 1
            ret = aid02_test_report.master_line_process_step01_part_one(typeCode);
			if (ret != "")
			{
				MessageBox.Show("step1 part one error:" + ret);
				return;
			}

			// Part two runs only after part one returned no error.
			ret = aid02_test_report.master_line_process_step01_part_two(typeCode);
			if (ret != "")
			{
				MessageBox.Show("step1 part two error:" + ret);
				return;
			}

            // step 2	
            ret = aid02_test_report.master_line_process_step02();
			if (ret != "")
			{
				MessageBox.Show("step2 error:" + ret);
				return;
			}

            // step 3 testing data transform into clinic structure and calucalate result between master_line
            ret = aid02_test_report.master_line_process_step03();
            // Step 3 runs only after steps 1 and 2 succeeded; its error text is prefixed "step3
            // part two".
            if (ret != "")
            {
                MessageBox.Show("step3 part two error:" + ret);
                return;
            }

            // Update testing name
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global
            = CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global.Replace(" (Digital)", "").Replace(" (Analog)", "")
            + " (" + typeCode + ")";

            // show result
            ShowTestingResult();
	    }

	    /// <summary>
	    /// After a Yes answer, clears the values shown on the current tab. Only rows currently
	    /// filtered into the grid are cleared, and their key fields stay in place.
	    /// </summary>
	    public void onClear()
	    {
            // check if user want to do this
            DialogResult dr = MessageBox.Show("Confirm To Clear Current Displaying Data?", general.ToolName, MessageBoxButtons.YesNo);
            if (dr == DialogResult.No) return;

            // prepare sql
            System.Collections.ArrayList DBarray = new System.Collections.ArrayList();
            string resultErr;

            // check seleted tab to perform action
            string tabIndex = this.tabControl1.SelectedIndex.ToString();
            // Tab 0 clears PartOne rows and tab 1 clears grid two's rows; any other index queues
            // nothing.
            switch (tabIndex)
            {
                case "0":
                    {
                        for (int ai = 0; ai < this.dataGridView1.Rows.Count; ai++)
                        {
                            string waveCode = this.dataGridView1["wave_code", ai].Value.ToString();
                            string recordLine = this.dataGridView1["record_line", ai].Value.ToString();
                            // Empty strings blank the four measures, while aid and sequence get
                            // the marker.
                            string PD_ms_input = "";
                            string PRI_ms_input = "";
                            string QRSD_ms_input = "";
                            string QT_ms_input = "";
                            string aid = general.eJetMicro_SystemVariable_null_string();
                            string sequence = general.eJetMicro_SystemVariable_null_string();
                            resultErr = db_aid02_test_PartOne.update(
                                aid                             //
                                , waveCode                      //
                                , recordLine                    //
                                , PD_ms_input                   //
                                , PRI_ms_input                  //
                                , QRSD_ms_input                 //
                                , QT_ms_input                   //
                                , sequence                      //
                            );
                            DBarray.Add(resultErr);
                        }
                    }
                    break;
                case "1":
                    {
                        for (int bi = 0; bi < this.dataGridView2.Rows.Count; bi++)
                        {
                            string waveCode = this.dataGridView2["wave_code2", bi].Value.ToString();
                            string recordLine = this.dataGridView2["record_line2", bi].Value.ToString();
                            string durationCode = this.dataGridView2["duration_code", bi].Value.ToString();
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
                            string aid = general.eJetMicro_SystemVariable_null_string();
                            string sequence = general.eJetMicro_SystemVariable_null_string();
                            // In the transformed layout each row is one lead, so clearing goes
                            // through AddClearTransformationRow to blank both tables.
                            if (IsTransformation)
                            {
                                // In the transformed layout the key column holds a lead code.
                                AddClearTransformationRow(DBarray, waveCode, recordLine, durationCode);
                                continue;
                            }
                            resultErr = db_aid02_test_PartTwo.update(
                                aid                             //         
                                , waveCode                      //         
                                , recordLine                    //         
                                , durationCode                  //         
                                , general.eJetMicro_SystemVariable_null_string()                                            //         
                                , lead01v                       //         
                                , lead02v                       //         
                                , lead03v                       //         
                                , lead04v                       //         
                                , lead05v                       //         
                                , lead06v                       //         
                                , lead07v                       //         
                                , lead08v                       //         
                                , lead09v                       //         
                                , lead10v                       //         
                                , lead11v                       //         
                                , lead12v                       //         
                                , sequence        //
                            );
                            DBarray.Add(resultErr);
                        }
                    }
                    break;
                default:
                    break;
            };

            // do clear
            string[] TransArray = (string[])DBarray.ToArray(typeof(string));
            string resultErrMasterLine = DBfunc.DB_doCommandS(TransArray);
            // On success the grids reload and a message confirms it; on failure nothing is shown.
            if (resultErrMasterLine == "")
            {
                LoadGridViewData();
                MessageBox.Show("Data Clear!", general.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
	    }

	    /// <summary>
	    /// Same save as on filter changes, but the result is reported to the user.
	    /// </summary>
	    public void onSave()
	    {
            // save to db
		    SaveGridViewData(true);
	    }
	    #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comb_wave_code;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Grid one; the coloring and emptiness checks reach its measure columns by index 0 to 3,
        /// which follow the column order set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RadioButton radioDigital;
        private System.Windows.Forms.RadioButton radioAnalog;
        private System.Windows.Forms.ComboBox comboAnalogRecordLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn PD_ms_input;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRI_ms_input;
        private System.Windows.Forms.DataGridViewTextBoxColumn QRSD_ms_input;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT_ms_input;
        private System.Windows.Forms.DataGridViewTextBoxColumn record_line;
        private System.Windows.Forms.DataGridViewTextBoxColumn wave_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn aid;
        private System.Windows.Forms.DataGridViewTextBoxColumn sequence;
        /// <summary>
        /// Grid two; cells 0 to 11 are the lead columns, in the order they are added in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.ComboBox comboDurationCode;
        /// <summary>
        /// Its name never changes; in the transformed layout this column shows Q durations.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn lead01v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead02v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead03v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead04v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead05v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead06v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead07v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead08v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead09v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead10v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead11v;
        private System.Windows.Forms.DataGridViewTextBoxColumn lead12v;
        private System.Windows.Forms.DataGridViewTextBoxColumn record_line2;
        private System.Windows.Forms.DataGridViewTextBoxColumn wave_code2;
        /// <summary>
        /// In the transformed layout this column is bound to lead_code.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn duration_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn duration_type_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn aid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sequence2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_insert_aid02_test_result_master_line;
        private System.Windows.Forms.Panel pnl_testing_result;
        private System.Windows.Forms.Button btn_close_testing_result;
        private System.Windows.Forms.WebBrowser webBrowserResult;
        private System.Windows.Forms.Button btn_build_testing_data;
        /// <summary>
        /// Polled every 1500 ms; see timer1_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ejet_form_information ejet_form_information1;
        private ejet_form_information ejet_form_information2;
        private System.Windows.Forms.CheckBox chk_warning_color;
        private System.Windows.Forms.Button btn_export_report;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogExport;
        private System.Windows.Forms.Button btn_switch_coulmn_row;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panelResultTop;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ComboBox combAnalogResultType;
        private System.Windows.Forms.Button btn_result_method_help;
        private System.Windows.Forms.CheckBox chk_warning_color2;
        private System.Windows.Forms.Button btnReportHelp;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Panel panelResult;
        private System.Windows.Forms.Panel panelDataTop;
        private System.Windows.Forms.Panel panelDataTab1Bottom;
        private System.Windows.Forms.Panel panelDataTab2Top;
        private System.Windows.Forms.Panel panelDataTab2Bottom;
        private System.Windows.Forms.Label labelFilterRecord;

        /// <summary>
        /// Disposes the designer container and its components before the base control.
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
        /// Creates and lays out the controls and wires every handler above. It starts timer1 at
        /// 1500 ms, hides panelResult and the developer group box at first, and checks Digital. It
        /// also sets the column order that the index-based code relies on: PD, PRI, QRSD and QT
        /// first in grid one, and lead01v to lead12v first in grid two.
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
            this.ejet_form_information1 = new ejet_form_information();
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
            this.ejet_form_information2 = new ejet_form_information();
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
            this.comb_wave_code.Font = new System.Drawing.Font("Arial", 8.25F);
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
            this.tabControl1.Font = new System.Drawing.Font("Arial", 8.25F);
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
            this.groupBox1.Text = "Vendor developer only ";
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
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
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 8.25F);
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
            this.radioDigital.Font = new System.Drawing.Font("Arial", 8.25F);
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
            this.radioAnalog.Font = new System.Drawing.Font("Arial", 8.25F);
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
            this.comboAnalogRecordLine.Font = new System.Drawing.Font("Arial", 8.25F);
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
            // ejet_uu_aid_02_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelResult);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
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

        #endregion
    }
}
