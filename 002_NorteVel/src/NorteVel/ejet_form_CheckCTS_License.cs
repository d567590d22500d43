/*
 * Records the user's confirmation that they hold the IEC60601-2-25: 2011 standard. Ticking the
 * checkbox enables Submit. Clicking Submit writes the current time to
 * verify_if_third_party_licensed for check_name 'CTS', with no file comparison. On success the
 * form closes; if the update returns text, an error code is shown instead.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;
using System.Xml.Schema;
using Newtonsoft.Json;
using evteRio;
using FormControlEx;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Net.NetworkInformation;

#endregion

namespace NorteVel
{
	public class ejet_form_CheckCTS_License : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chk_CTS_Standard;
		private System.Windows.Forms.Button btn_verify_CTS;

		public ejet_form_CheckCTS_License()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

    		ControlEx.UpdateFormIcon(this); // change form icon
		}		

		void chk_CTS_Standard_CheckedChanged(object sender, EventArgs e)
		{
         // Submit is enabled only while the box is ticked, and it starts disabled.
         if(chk_CTS_Standard.Checked==true)
            btn_verify_CTS.Enabled=true;
         else
            btn_verify_CTS.Enabled=false;
		}

		void btn_verify_CTS_Click(object sender, EventArgs e)
		{
         string str_msg, strsql;
         
         // This uses the same timestamp format as the CSE form, so both check_name rows hold the
         // same kind of text.
         str_msg=System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            
         strsql=" update verify_if_third_party_licensed set verify_time='"+str_msg+"'  where check_name='CTS' ";
         str_msg=DBfunc.DB_doCommand(strsql);
         // A non-empty result from DB_doCommand counts as failure and leaves the form open.
         if(str_msg!="")
         {       
            MessageBox.Show("Error code=233575");
            return;
         }
         MessageBox.Show("Thank you for your verification!");
         Close();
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
			this.btn_verify_CTS = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.chk_CTS_Standard = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btn_verify_CTS);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.chk_CTS_Standard);
			this.panel1.Location = new System.Drawing.Point(12, 14);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(337, 219);
			this.panel1.TabIndex = 1;
			// 
			// btn_verify_CTS
			// 
			this.btn_verify_CTS.Enabled = false;
			this.btn_verify_CTS.Location = new System.Drawing.Point(62, 107);
			this.btn_verify_CTS.Name = "btn_verify_CTS";
			this.btn_verify_CTS.Size = new System.Drawing.Size(197, 85);
			this.btn_verify_CTS.TabIndex = 3;
			this.btn_verify_CTS.Text = "Submit";
			this.btn_verify_CTS.UseVisualStyleBackColor = true;
			this.btn_verify_CTS.Click += new System.EventHandler(this.btn_verify_CTS_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(310, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "IEC60601-2-25: 2011 Standard is required for this testing result";
			// 
			// chk_CTS_Standard
			// 
			this.chk_CTS_Standard.AutoSize = true;
			this.chk_CTS_Standard.Location = new System.Drawing.Point(23, 59);
			this.chk_CTS_Standard.Name = "chk_CTS_Standard";
			this.chk_CTS_Standard.Size = new System.Drawing.Size(256, 18);
			this.chk_CTS_Standard.TabIndex = 0;
			this.chk_CTS_Standard.Text = "  Yes, we have IEC60601-2-25: 2011 Standard. \r";
			this.chk_CTS_Standard.UseVisualStyleBackColor = true;
			this.chk_CTS_Standard.CheckedChanged += new System.EventHandler(this.chk_CTS_Standard_CheckedChanged);
			// 
			// ejet_form_CheckCTS_License
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(358, 250);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ejet_form_CheckCTS_License";
			this.Text = "Check IEC60601-2-25: 2011 Standard";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
