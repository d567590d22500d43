/*
 * Lets the user confirm a CSE database license by loading a spreadsheet and checking it against
 * the stored test standard table. Ticking the checkbox enables the verify button. Clicking it
 * reads a named worksheet through DBfunc and loads aid03_test_standard, then compares four
 * interval values for each CSE code. Any count or value mismatch shows a message and stops. Only
 * when every row matches is verify_time stamped for check_name 'CSE' and the form closed.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;
using System.Linq;
using System.Xml.Schema;
using Newtonsoft.Json;
using evteRio;
using FormControlEx;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Net.NetworkInformation;

#endregion

namespace NorteVel
{
	public class ejet_form_CheckCSE_License : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_verify_CSE_License;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chk_CSE_License;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		public ejet_form_CheckCSE_License()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

    		ControlEx.UpdateFormIcon(this); // change form icon
		}

		/// <summary>
		/// Keeps the verify button enabled exactly while the box is ticked; the designer starts it
		/// disabled, so no file can be picked before the user confirms.
		/// </summary>
		void chk_CSE_License_CheckedChanged(object sender, EventArgs e)
		{
         if(chk_CSE_License.Checked==true)
            btn_verify_CSE_License.Enabled=true;
         else
            btn_verify_CSE_License.Enabled=false;
		}

		void btn_verify_CSE_License_Click(object sender, EventArgs e)
		{
         string str_msg, strsql;
         openFileDialog1.Filter = "Excel Files (*.xls)|*.xls|All Files (*.xls)|*.xls";
         openFileDialog1.FilterIndex = 1;  
    
         openFileDialog1.Multiselect = true;
         if (openFileDialog1.ShowDialog() == DialogResult.OK)
         {
            string str_excelFile=openFileDialog1.FileName.ToString();
            DataView EXCEL_DV;

            EXCEL_DV=DBfunc.xls_GetDV(str_excelFile, "IEC Biol ECGs Reference values$");
            // The loop below skips row 0, so 101 sheet rows means 100 compared rows, one for each
            // row the standard table must hold.
            if(EXCEL_DV.Count!=101)
            {
               MessageBox.Show("CSE File is not correct!");
               return;
            }

            DataView TEST_STANDARD_dv;            
            strsql=" select * from aid03_test_standard order by sequence ";
            TEST_STANDARD_dv=DBfunc.db_getDV(strsql);
            if(TEST_STANDARD_dv.Count!=100)
            {
               MessageBox.Show("system error = 8374334!");
               return;
            }

            string CSE_code;
            // Starts at a=1, skipping the sheet's first row. For example, a column-0 value of 1
            // becomes the code "CSE1".
            for(int a=1; a<EXCEL_DV.Count; a++)
            {
               CSE_code="CSE"+DBfunc.DBNull_str(EXCEL_DV[a][0], "");               
               // The same view is refiltered on every pass, with quotes doubled inside the
               // literal. A code that is missing, or that matches more than one row, aborts the
               // check.
               TEST_STANDARD_dv.RowFilter=" CSE_code='"+CSE_code.Replace("'", "''")+"' ";
               if(TEST_STANDARD_dv.Count!=1)
               {
                  MessageBox.Show("system error = 6754645!");
                  return;
               }
               
               // Sheet columns 1 to 4 map to PD, PRI, QRSD and QT, tagged P1 to P4 in the
               // messages. Values are compared as text, with null read as "", so both sides must
               // render identically.
               if (DBfunc.DBNull_str(TEST_STANDARD_dv[0]["PD_ms_standard"],"")!= DBfunc.DBNull_str(EXCEL_DV[a][1],""))
               {
                  MessageBox.Show("CSE_code [P1] error="+CSE_code); 
                  return;
               }
               if (DBfunc.DBNull_str(TEST_STANDARD_dv[0]["PRI_ms_standard"],"")!= DBfunc.DBNull_str(EXCEL_DV[a][2],""))
               {
                  MessageBox.Show("CSE_code [P2] error="+CSE_code); 
                  return;
               }
			   if (DBfunc.DBNull_str(TEST_STANDARD_dv[0]["QRSD_ms_standard"],"")!= DBfunc.DBNull_str(EXCEL_DV[a][3],""))
               {
                  MessageBox.Show("CSE_code [P3] error="+CSE_code); 
                  return;
               }
			   if (DBfunc.DBNull_str(TEST_STANDARD_dv[0]["QT_ms_standard"],"")!= DBfunc.DBNull_str(EXCEL_DV[a][4],""))
               {
                  MessageBox.Show("CSE_code [P4] error="+CSE_code); 
                  return;
               }

            }

            // The timestamp is stored as text in the fixed year/month/day 24-hour format.
            str_msg=System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            strsql=" update verify_if_third_party_licensed set verify_time='"+str_msg+"'  where check_name='CSE' ";
            str_msg=DBfunc.DB_doCommand(strsql);
            // DB_doCommand is treated as successful only when it returns an empty string.
            if(str_msg!="")
            {       
               MessageBox.Show("Error code=3847375");
               return;
            }
            MessageBox.Show("CSE Database License has been verified!");
            Close();
         }
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ejet_form_CheckCSE_License));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btn_verify_CSE_License = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.chk_CSE_License = new System.Windows.Forms.CheckBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btn_verify_CSE_License);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.chk_CSE_License);
			this.panel1.Location = new System.Drawing.Point(12, 10);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(396, 229);
			this.panel1.TabIndex = 0;
			// 
			// btn_verify_CSE_License
			// 
			this.btn_verify_CSE_License.Enabled = false;
			this.btn_verify_CSE_License.Location = new System.Drawing.Point(19, 101);
			this.btn_verify_CSE_License.Name = "btn_verify_CSE_License";
			this.btn_verify_CSE_License.Size = new System.Drawing.Size(367, 108);
			this.btn_verify_CSE_License.TabIndex = 2;
			this.btn_verify_CSE_License.Text = "Import CSE Original File Name \r\n\r\n[CSE_Multilead_Library_Interval_Measurements_Reference_Values.xls]\r\n\r\nTo Verify the CES License";
			this.btn_verify_CSE_License.UseVisualStyleBackColor = true;
			this.btn_verify_CSE_License.Click += new System.EventHandler(this.btn_verify_CSE_License_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(276, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "CSE Database License is required for this testing result.";
			// 
			// chk_CSE_License
			// 
			this.chk_CSE_License.AutoSize = true;
			this.chk_CSE_License.Location = new System.Drawing.Point(23, 59);
			this.chk_CSE_License.Name = "chk_CSE_License";
			this.chk_CSE_License.Size = new System.Drawing.Size(219, 18);
			this.chk_CSE_License.TabIndex = 0;
			this.chk_CSE_License.Text = "  Yes, we have CSE Database License. \r";
			this.chk_CSE_License.UseVisualStyleBackColor = true;
			this.chk_CSE_License.CheckedChanged += new System.EventHandler(this.chk_CSE_License_CheckedChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "CSE_Multilead_Library_Interval_Measurements_Reference_Values.xls";
			// 
			// ejet_form_CheckCSE_License
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(415, 254);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ejet_form_CheckCSE_License";
			this.Text = "Check CSE Database License";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
