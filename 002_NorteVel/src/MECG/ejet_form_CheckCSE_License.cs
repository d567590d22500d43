/*
 * Lets the user confirm a CSE reference database licence by importing a spreadsheet of reference
 * interval values and comparing it row by row against the aid03_test_standard table. The checkbox
 * gates the verify button. The click handler loads the sheet and checks both row counts. It then
 * looks up each data row's CSE_code and compares four interval columns as text. Only when every
 * row matches does it stamp verify_time on the CSE row of verify_if_third_party_licensed and close
 * the form.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using evteRio;

namespace MECG
{
    public class ejet_form_CheckCSE_License : Form
    {
        private IContainer components;

        private Panel panel1;

        private Button btn_verify_CSE_License;

        private Label label1;

        private CheckBox chk_CSE_License;

        private OpenFileDialog openFileDialog1;

        public ejet_form_CheckCSE_License()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the verify button usable only while the box is ticked; the designer creates the
        /// button disabled, so it starts unusable.
        /// </summary>
        private void chk_CSE_License_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_CSE_License.Checked)
            {
                btn_verify_CSE_License.Enabled = true;
                return;
            }
            btn_verify_CSE_License.Enabled = false;
        }

        private void btn_verify_CSE_License_Click(object sender, EventArgs e)
        {
            // Both filter entries show only *.xls files. Multiselect is on, but only FileName,
            // which is the first selected file, is read below.
            openFileDialog1.Filter = "Excel Files (*.xls)|*.xls|All Files (*.xls)|*.xls";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.Multiselect = true;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string fn = openFileDialog1.FileName.ToString();
                DataView dv = DBfunc.xls_GetDV(fn, "IEC Biol ECGs Reference values$");
                // 101 rows are required because the loop below starts at index 1, leaving exactly
                // 100 rows to pair with the 100 standard rows.
                if (dv.Count != 101)
                {
                    MessageBox.Show("CSE File is not correct!");
                    return;
                }
                string sql = " select * from aid03_test_standard order by sequence ";
                DataView ctsDV = DBfunc.db_getDV(sql);
                if (ctsDV.Count != 100)
                {
                    MessageBox.Show("system error = 8374334!");
                    return;
                }
                // Each sheet row from index 1 to 100 is matched. A missing code, a duplicate code
                // or any differing value aborts before anything is written.
                for (int i = 1; i < dv.Count; i++)
                {
                    string cse = "CSE" + DBfunc.DBNull_str(dv[i][0], "");
                    // Reusing ctsDV with a new RowFilter narrows the same view on each pass, so
                    // Count reports only the filtered rows and exactly one match per code is
                    // required. Quotes are doubled to keep the filter expression valid.
                    ctsDV.RowFilter = " CSE_code='" + cse.Replace("'", "''") + "' ";
                    if (ctsDV.Count != 1)
                    {
                        MessageBox.Show("system error = 6754645!");
                        return;
                    }
                    // Values are compared as strings, not numbers, so both sides must produce
                    // identical text for the row to pass.
                    string P1 = DBfunc.DBNull_str(ctsDV[0]["PD_ms_standard"], "");
                    if (P1 != DBfunc.DBNull_str(dv[i][1], ""))
                    {
                        MessageBox.Show("CSE_code [P1] error=" + cse);
                        return;
                    }
                    string P2 = DBfunc.DBNull_str(ctsDV[0]["PRI_ms_standard"], "");
                    if (P2 != DBfunc.DBNull_str(dv[i][2], ""))
                    {
                        MessageBox.Show("CSE_code [P2] error=" + cse);
                        return;
                    }
                    string P3 = DBfunc.DBNull_str(ctsDV[0]["QRSD_ms_standard"], "");
                    if (P3 != DBfunc.DBNull_str(dv[i][3], ""))
                    {
                        MessageBox.Show("CSE_code [P3] error=" + cse);
                        return;
                    }
                    string P4 = DBfunc.DBNull_str(ctsDV[0]["QT_ms_standard"], "");
                    if (P4 != DBfunc.DBNull_str(dv[i][4], ""))
                    {
                        MessageBox.Show("CSE_code [P4] error=" + cse);
                        return;
                    }
                }
                string now_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                string sql2 = " update verify_if_third_party_licensed set verify_time='" + now_time +"'  where check_name='CSE' ";
                string err = DBfunc.DB_doCommand(sql2);
                // DB_doCommand reports failure by returning a non-empty string rather than by
                // throwing.
                if (err != "")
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ejet_form_CheckCSE_License));
            this.panel1 = new Panel();
            this.btn_verify_CSE_License = new Button();
            this.label1 = new Label();
            this.chk_CSE_License = new CheckBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panel1
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btn_verify_CSE_License);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chk_CSE_License);
            this.panel1.Location = new Point(12, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(396, 229);
            this.panel1.TabIndex = 0;
            // btn_verify_CSE_License
            this.btn_verify_CSE_License.Enabled = false;
            this.btn_verify_CSE_License.Location = new Point(19, 101);
            this.btn_verify_CSE_License.Name = "btn_verify_CSE_License";
            this.btn_verify_CSE_License.Size = new Size(367, 108);
            this.btn_verify_CSE_License.TabIndex = 2;
            this.btn_verify_CSE_License.Text = "Import CSE Original File Name \r\n\r\n[CSE_Multilead_Library_Interval_Measurements_Reference_Values.xls]\r\n\r\nTo Verify the CES License";
            this.btn_verify_CSE_License.UseVisualStyleBackColor = true;
            this.btn_verify_CSE_License.Click += new EventHandler(this.btn_verify_CSE_License_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(276, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "CSE Database License is required for this testing result.";
            // chk_CSE_License
            this.chk_CSE_License.AutoSize = true;
            this.chk_CSE_License.Location = new Point(23, 59);
            this.chk_CSE_License.Name = "chk_CSE_License";
            this.chk_CSE_License.Size = new Size(219, 18);
            this.chk_CSE_License.TabIndex = 0;
            this.chk_CSE_License.Text = "  Yes, we have CSE Database License. \r";
            this.chk_CSE_License.UseVisualStyleBackColor = true;
            this.chk_CSE_License.CheckedChanged += new EventHandler(this.chk_CSE_License_CheckedChanged);
            // openFileDialog1
            this.openFileDialog1.FileName = "CSE_Multilead_Library_Interval_Measurements_Reference_Values.xls";
            // ejet_form_CheckCSE_License
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(415, 254);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Arial", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ejet_form_CheckCSE_License";
            this.Text = "Check CSE Database License";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
