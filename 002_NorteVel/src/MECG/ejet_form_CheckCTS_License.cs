/*
 * Records that the user confirmed holding the IEC 60601-2-25 standard. Ticking the checkbox
 * enables Submit, and Submit stamps verify_time on the CTS row of verify_if_third_party_licensed
 * and then closes the form. Unlike the CSE check, nothing is verified beyond the tick itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using evteRio;

namespace MECG
{
    public class ejet_form_CheckCTS_License : Form
    {
        private IContainer components;

        private Panel panel1;

        private Label label1;

        private CheckBox chk_CTS_Standard;

        private Button btn_verify_CTS;

        public ejet_form_CheckCTS_License()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Submit stays disabled until the box is ticked, because the designer creates it disabled.
        /// </summary>
        private void chk_CTS_Standard_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_CTS_Standard.Checked)
            {
                btn_verify_CTS.Enabled = true;
                return;
            }
            btn_verify_CTS.Enabled = false;
        }

        private void btn_verify_CTS_Click(object sender, EventArgs e)
        {
            // Uses the same timestamp format as the CSE check, so both rows of the table hold text
            // in one layout.
            string now_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            string sql2 = " update verify_if_third_party_licensed set verify_time='" + now_time + "'  where check_name='CTS' ";
            string err = DBfunc.DB_doCommand(sql2);
            // An empty return string means the update succeeded; any text aborts before the
            // thank-you message and leaves the form open.
            if (err != "")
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
            this.panel1 = new Panel();
            this.btn_verify_CTS = new Button();
            this.label1 = new Label();
            this.chk_CTS_Standard = new CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panel1
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btn_verify_CTS);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chk_CTS_Standard);
            this.panel1.Location = new Point(12, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(337, 219);
            this.panel1.TabIndex = 1;
            // btn_verify_CTS
            this.btn_verify_CTS.Enabled = false;
            this.btn_verify_CTS.Location = new Point(62, 107);
            this.btn_verify_CTS.Name = "btn_verify_CTS";
            this.btn_verify_CTS.Size = new Size(197, 85);
            this.btn_verify_CTS.TabIndex = 3;
            this.btn_verify_CTS.Text = "Submit";
            this.btn_verify_CTS.UseVisualStyleBackColor = true;
            this.btn_verify_CTS.Click += new EventHandler(this.btn_verify_CTS_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(310, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "IEC60601-2-25: 2011 Standard is required for this testing result";
            // chk_CTS_Standard
            this.chk_CTS_Standard.AutoSize = true;
            this.chk_CTS_Standard.Location = new Point(23, 59);
            this.chk_CTS_Standard.Name = "chk_CTS_Standard";
            this.chk_CTS_Standard.Size = new Size(256, 18);
            this.chk_CTS_Standard.TabIndex = 0;
            this.chk_CTS_Standard.Text = "  Yes, we have IEC60601-2-25: 2011 Standard. \r";
            this.chk_CTS_Standard.UseVisualStyleBackColor = true;
            this.chk_CTS_Standard.CheckedChanged += new EventHandler(this.chk_CTS_Standard_CheckedChanged);
            // ejet_form_CheckCTS_License
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(358, 250);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Arial", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ejet_form_CheckCTS_License";
            this.Text = "Check IEC60601-2-25: 2011 Standard";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
