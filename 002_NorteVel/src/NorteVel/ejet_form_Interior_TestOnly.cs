#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using evteRio;
using FormControlEx;

#endregion

namespace NorteVel
{
	/// <summary>
	/// Developer tool: writes the standard values into the input rows of every record line, so
	/// that Compare can be tried with data that passes.
	/// </summary>
	public class ejet_form_Interior_TestOnly : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btn_build_std_test_data;

		public ejet_form_Interior_TestOnly()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			ControlEx.UpdateFormIcon(this); // change form icon
		}

		void btn_build_std_test_data_Click(object sender, EventArgs e)
		{
			string null_str = general.eJetMicro_SystemVariable_null_string();
			ArrayList ALMaintainSQL = new ArrayList();

			DataView dv_std01 = DBfunc.db_getDV(" select * from aid01_test_standard ");
			DataView dv_std02_one = DBfunc.db_getDV(" select * from aid02_test_standard_PartOne ");
			DataView dv_std02_two = DBfunc.db_getDV(" select * from aid02_test_standard_PartTwo ");

			//record line 0 = Digital, record line 1~5 = Analog
			for (int record_line = 0; record_line < 6; record_line++)
			{
				string p_record_line = record_line.ToString();

				for (int i = 0; i < dv_std01.Count; i++)
				{
					string[] v = get_lead_values(dv_std01[i], "");
					ALMaintainSQL.Add(db_aid01_test.update(null_str, DBfunc.DBNull_str(dv_std01[i]["wave_code"], ""), p_record_line,
						DBfunc.DBNull_str(dv_std01[i]["amplitude_code"], ""), null_str,
						v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], null_str));
				}

				for (int i = 0; i < dv_std02_one.Count; i++)
				{
					ALMaintainSQL.Add(db_aid02_test_PartOne.update(null_str, DBfunc.DBNull_str(dv_std02_one[i]["wave_code"], ""), p_record_line,
						DBfunc.DBNull_str(dv_std02_one[i]["PD_ms_standard"], ""),
						DBfunc.DBNull_str(dv_std02_one[i]["PRI_ms_standard"], ""),
						DBfunc.DBNull_str(dv_std02_one[i]["QRSD_ms_standard"], ""),
						DBfunc.DBNull_str(dv_std02_one[i]["QT_ms_standard"], ""), null_str));
				}

				for (int i = 0; i < dv_std02_two.Count; i++)
				{
					string[] v = get_lead_values(dv_std02_two[i], "_standard");
					ALMaintainSQL.Add(db_aid02_test_PartTwo.update(null_str, DBfunc.DBNull_str(dv_std02_two[i]["wave_code"], ""), p_record_line,
						DBfunc.DBNull_str(dv_std02_two[i]["duration_code"], ""), null_str,
						v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], null_str));
				}
			}

			string return_error = DBfunc.DB_doCommandS((string[])ALMaintainSQL.ToArray(typeof(string)));
			if (return_error != "")
			{
				MessageBox.Show("db update error=" + return_error);
				return;
			}

			CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag = "1";
			CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "1";

			MessageBox.Show("Standard test data has been written to record lines 0~5!");
		}

		// lead01v..lead12v (with the column name suffix of the standard table)
		string[] get_lead_values(DataRowView row, string suffix)
		{
			string[] v = new string[12];
			for (int k = 1; k <= 12; k++)
			{
				v[k - 1] = DBfunc.DBNull_str(row["lead" + k.ToString("00") + "v" + suffix], "");
			}
			return v;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_build_std_test_data = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.btn_build_std_test_data);
			this.panel1.Location = new System.Drawing.Point(12, 14);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(337, 150);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(290, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Standard values into CTS testing data, record lines 0~5";
			// 
			// btn_build_std_test_data
			// 
			this.btn_build_std_test_data.Location = new System.Drawing.Point(62, 60);
			this.btn_build_std_test_data.Name = "btn_build_std_test_data";
			this.btn_build_std_test_data.Size = new System.Drawing.Size(197, 60);
			this.btn_build_std_test_data.TabIndex = 1;
			this.btn_build_std_test_data.Text = "Build Standard Test Data";
			this.btn_build_std_test_data.UseVisualStyleBackColor = true;
			this.btn_build_std_test_data.Click += new System.EventHandler(this.btn_build_std_test_data_Click);
			// 
			// ejet_form_Interior_TestOnly
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(358, 180);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ejet_form_Interior_TestOnly";
			this.Text = "Interior Test Only";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
