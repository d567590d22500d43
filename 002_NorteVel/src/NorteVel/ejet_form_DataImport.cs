#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using evteRio;
using FormControlEx;

#endregion

namespace NorteVel
{
	/// <summary>
	/// Imports testing data from text files: CSE intervals, CTS record line 0 (digital) or 1 to 5
	/// (analog), and CSE intervals with noise. The import methods return the number of rows
	/// imported, or the error text.
	/// </summary>
	public class ejet_form_DataImport : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label_file;
		private System.Windows.Forms.TextBox txt_file_name;
		private System.Windows.Forms.Button btn_browse;
		private System.Windows.Forms.Button btn_import_CSE;
		private System.Windows.Forms.Button btn_help_CSE;
		private System.Windows.Forms.Label label_record_line;
		private System.Windows.Forms.ComboBox comb_record_line;
		private System.Windows.Forms.Button btn_import_CTS;
		private System.Windows.Forms.Button btn_help_CTS_line0;
		private System.Windows.Forms.Button btn_help_CTS_line1to5;
		private System.Windows.Forms.Button btn_import_CSE_Noise;
		private System.Windows.Forms.Button btn_help_CSE_Noise;
		private System.Windows.Forms.Button btn_help_txt_define;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		public ejet_form_DataImport()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// record line 0 = digital, 1~5 = analog lines
			for (int i = 0; i < 6; i++)
			{
				comb_record_line.Items.Add(i.ToString());
			}
			comb_record_line.SelectedIndex = 0;

			ControlEx.UpdateFormIcon(this); // change form icon
		}

		void btn_browse_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				txt_file_name.Text = openFileDialog1.FileName;
			}
		}

		void btn_import_CSE_Click(object sender, EventArgs e)
		{
			if (if_file_exists())
			{
				show_import_result(import_data.import_CSE(txt_file_name.Text));
			}
		}

		void btn_import_CTS_Click(object sender, EventArgs e)
		{
			if (if_file_exists())
			{
				show_import_result(import_data.import_CTS_by_RecordLine(comb_record_line.Text, txt_file_name.Text));
			}
		}

		void btn_import_CSE_Noise_Click(object sender, EventArgs e)
		{
			if (if_file_exists())
			{
				show_import_result(import_data.import_CSE_Noise(txt_file_name.Text));
			}
		}

		bool if_file_exists()
		{
			if (System.IO.File.Exists(txt_file_name.Text) == false)
			{
				MessageBox.Show("Please select a text file to import!");
				return false;
			}
			return true;
		}

		void show_import_result(string return_import_function)
		{
			// A number means success: the count of rows imported. Anything else is the error text.
			if (general.IsNumeric(return_import_function))
			{
				MessageBox.Show(return_import_function + " rows of data imported!");
			}
			else
			{
				MessageBox.Show(return_import_function);
			}
		}

		void btn_help_CSE_Click(object sender, EventArgs e)
		{
			eJet_form_helpbrowser.Show("CSE_Import_HELP");
		}

		void btn_help_CTS_line0_Click(object sender, EventArgs e)
		{
			eJet_form_helpbrowser.Show("CTS_Import_LINE0_HELP");
		}

		void btn_help_CTS_line1to5_Click(object sender, EventArgs e)
		{
			eJet_form_helpbrowser.Show("CTS_Import_LINE1TO5_HELP");
		}

		void btn_help_CSE_Noise_Click(object sender, EventArgs e)
		{
			eJet_form_helpbrowser.Show("CSE_Noise_HELP");
		}

		void btn_help_txt_define_Click(object sender, EventArgs e)
		{
			eJet_form_helpbrowser.Show("MivozaTxtDefine_Help");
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
			this.label_file = new System.Windows.Forms.Label();
			this.txt_file_name = new System.Windows.Forms.TextBox();
			this.btn_browse = new System.Windows.Forms.Button();
			this.btn_import_CSE = new System.Windows.Forms.Button();
			this.btn_help_CSE = new System.Windows.Forms.Button();
			this.label_record_line = new System.Windows.Forms.Label();
			this.comb_record_line = new System.Windows.Forms.ComboBox();
			this.btn_import_CTS = new System.Windows.Forms.Button();
			this.btn_help_CTS_line0 = new System.Windows.Forms.Button();
			this.btn_help_CTS_line1to5 = new System.Windows.Forms.Button();
			this.btn_import_CSE_Noise = new System.Windows.Forms.Button();
			this.btn_help_CSE_Noise = new System.Windows.Forms.Button();
			this.btn_help_txt_define = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label_file);
			this.panel1.Controls.Add(this.txt_file_name);
			this.panel1.Controls.Add(this.btn_browse);
			this.panel1.Controls.Add(this.btn_import_CSE);
			this.panel1.Controls.Add(this.btn_help_CSE);
			this.panel1.Controls.Add(this.label_record_line);
			this.panel1.Controls.Add(this.comb_record_line);
			this.panel1.Controls.Add(this.btn_import_CTS);
			this.panel1.Controls.Add(this.btn_help_CTS_line0);
			this.panel1.Controls.Add(this.btn_help_CTS_line1to5);
			this.panel1.Controls.Add(this.btn_import_CSE_Noise);
			this.panel1.Controls.Add(this.btn_help_CSE_Noise);
			this.panel1.Controls.Add(this.btn_help_txt_define);
			this.panel1.Location = new System.Drawing.Point(12, 14);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(516, 200);
			this.panel1.TabIndex = 0;
			// 
			// label_file
			// 
			this.label_file.AutoSize = true;
			this.label_file.Location = new System.Drawing.Point(12, 19);
			this.label_file.Name = "label_file";
			this.label_file.Size = new System.Drawing.Size(50, 14);
			this.label_file.TabIndex = 0;
			this.label_file.Text = "Text File";
			// 
			// txt_file_name
			// 
			this.txt_file_name.Location = new System.Drawing.Point(72, 16);
			this.txt_file_name.Name = "txt_file_name";
			this.txt_file_name.Size = new System.Drawing.Size(330, 20);
			this.txt_file_name.TabIndex = 1;
			// 
			// btn_browse
			// 
			this.btn_browse.Location = new System.Drawing.Point(410, 14);
			this.btn_browse.Name = "btn_browse";
			this.btn_browse.Size = new System.Drawing.Size(90, 24);
			this.btn_browse.TabIndex = 2;
			this.btn_browse.Text = "Browse...";
			this.btn_browse.UseVisualStyleBackColor = true;
			this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
			// 
			// btn_import_CSE
			// 
			this.btn_import_CSE.Location = new System.Drawing.Point(12, 56);
			this.btn_import_CSE.Name = "btn_import_CSE";
			this.btn_import_CSE.Size = new System.Drawing.Size(180, 26);
			this.btn_import_CSE.TabIndex = 3;
			this.btn_import_CSE.Text = "Import CSE";
			this.btn_import_CSE.UseVisualStyleBackColor = true;
			this.btn_import_CSE.Click += new System.EventHandler(this.btn_import_CSE_Click);
			// 
			// btn_help_CSE
			// 
			this.btn_help_CSE.Location = new System.Drawing.Point(200, 56);
			this.btn_help_CSE.Name = "btn_help_CSE";
			this.btn_help_CSE.Size = new System.Drawing.Size(90, 26);
			this.btn_help_CSE.TabIndex = 4;
			this.btn_help_CSE.Text = "Help";
			this.btn_help_CSE.UseVisualStyleBackColor = true;
			this.btn_help_CSE.Click += new System.EventHandler(this.btn_help_CSE_Click);
			// 
			// label_record_line
			// 
			this.label_record_line.AutoSize = true;
			this.label_record_line.Location = new System.Drawing.Point(12, 98);
			this.label_record_line.Name = "label_record_line";
			this.label_record_line.Size = new System.Drawing.Size(170, 14);
			this.label_record_line.TabIndex = 5;
			this.label_record_line.Text = "CTS Record Line (0 = Digital, 1~5 = Analog)";
			// 
			// comb_record_line
			// 
			this.comb_record_line.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comb_record_line.Location = new System.Drawing.Point(270, 95);
			this.comb_record_line.Name = "comb_record_line";
			this.comb_record_line.Size = new System.Drawing.Size(50, 22);
			this.comb_record_line.TabIndex = 6;
			// 
			// btn_import_CTS
			// 
			this.btn_import_CTS.Location = new System.Drawing.Point(12, 122);
			this.btn_import_CTS.Name = "btn_import_CTS";
			this.btn_import_CTS.Size = new System.Drawing.Size(180, 26);
			this.btn_import_CTS.TabIndex = 7;
			this.btn_import_CTS.Text = "Import CTS";
			this.btn_import_CTS.UseVisualStyleBackColor = true;
			this.btn_import_CTS.Click += new System.EventHandler(this.btn_import_CTS_Click);
			// 
			// btn_help_CTS_line0
			// 
			this.btn_help_CTS_line0.Location = new System.Drawing.Point(200, 122);
			this.btn_help_CTS_line0.Name = "btn_help_CTS_line0";
			this.btn_help_CTS_line0.Size = new System.Drawing.Size(140, 26);
			this.btn_help_CTS_line0.TabIndex = 8;
			this.btn_help_CTS_line0.Text = "Help (Line 0)";
			this.btn_help_CTS_line0.UseVisualStyleBackColor = true;
			this.btn_help_CTS_line0.Click += new System.EventHandler(this.btn_help_CTS_line0_Click);
			// 
			// btn_help_CTS_line1to5
			// 
			this.btn_help_CTS_line1to5.Location = new System.Drawing.Point(348, 122);
			this.btn_help_CTS_line1to5.Name = "btn_help_CTS_line1to5";
			this.btn_help_CTS_line1to5.Size = new System.Drawing.Size(152, 26);
			this.btn_help_CTS_line1to5.TabIndex = 9;
			this.btn_help_CTS_line1to5.Text = "Help (Line 1~5)";
			this.btn_help_CTS_line1to5.UseVisualStyleBackColor = true;
			this.btn_help_CTS_line1to5.Click += new System.EventHandler(this.btn_help_CTS_line1to5_Click);
			// 
			// btn_import_CSE_Noise
			// 
			this.btn_import_CSE_Noise.Location = new System.Drawing.Point(12, 160);
			this.btn_import_CSE_Noise.Name = "btn_import_CSE_Noise";
			this.btn_import_CSE_Noise.Size = new System.Drawing.Size(180, 26);
			this.btn_import_CSE_Noise.TabIndex = 10;
			this.btn_import_CSE_Noise.Text = "Import CSE Noise";
			this.btn_import_CSE_Noise.UseVisualStyleBackColor = true;
			this.btn_import_CSE_Noise.Click += new System.EventHandler(this.btn_import_CSE_Noise_Click);
			// 
			// btn_help_CSE_Noise
			// 
			this.btn_help_CSE_Noise.Location = new System.Drawing.Point(200, 160);
			this.btn_help_CSE_Noise.Name = "btn_help_CSE_Noise";
			this.btn_help_CSE_Noise.Size = new System.Drawing.Size(90, 26);
			this.btn_help_CSE_Noise.TabIndex = 11;
			this.btn_help_CSE_Noise.Text = "Help";
			this.btn_help_CSE_Noise.UseVisualStyleBackColor = true;
			this.btn_help_CSE_Noise.Click += new System.EventHandler(this.btn_help_CSE_Noise_Click);
			// 
			// btn_help_txt_define
			// 
			this.btn_help_txt_define.Location = new System.Drawing.Point(348, 160);
			this.btn_help_txt_define.Name = "btn_help_txt_define";
			this.btn_help_txt_define.Size = new System.Drawing.Size(152, 26);
			this.btn_help_txt_define.TabIndex = 12;
			this.btn_help_txt_define.Text = "Text File Definition";
			this.btn_help_txt_define.UseVisualStyleBackColor = true;
			this.btn_help_txt_define.Click += new System.EventHandler(this.btn_help_txt_define_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			// 
			// ejet_form_DataImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(540, 228);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ejet_form_DataImport";
			this.Text = "Import Testing Data";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
