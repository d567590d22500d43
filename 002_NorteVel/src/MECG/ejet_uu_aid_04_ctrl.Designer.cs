using System.ComponentModel;
using System.Windows.Forms;

namespace MECG
{
    partial class ejet_uu_aid_04_ctrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ejet_uu_aid_04_ctrl));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PD_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QRSD_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record_line = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noise_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noise_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSE_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comb_CSE_code = new System.Windows.Forms.ComboBox();
            this.comb_noise_code = new System.Windows.Forms.ComboBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.comboRecordLine = new System.Windows.Forms.ComboBox();
            this.chk_Noise50 = new System.Windows.Forms.CheckBox();
            this.chk_Noise60 = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ejet_form_information1 = new MECG.ejet_form_information();
            this.panelResult = new System.Windows.Forms.Panel();
            this.webBrowserResult = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_close_testing_result = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btn_export_report = new System.Windows.Forms.Button();
            this.folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelDataBottom = new System.Windows.Forms.Panel();
            this.panelDataTop = new System.Windows.Forms.Panel();
            this.labelFilterMeasurement = new System.Windows.Forms.Label();
            this.labelFilterRecord = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelResult.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelDataBottom.SuspendLayout();
            this.panelDataTop.SuspendLayout();
            this.SuspendLayout();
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
            this.QRSD_ms_input,
            this.QT_ms_input,
            this.record_line,
            this.noise_code,
            this.noise_name,
            this.CSE_code,
            this.sequence,
            this.aid});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 320;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1097, 556);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellValueChanged);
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
            // QRSD_ms_input
            // 
            this.QRSD_ms_input.DataPropertyName = "QRSD_ms_input";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.QRSD_ms_input.DefaultCellStyle = dataGridViewCellStyle3;
            this.QRSD_ms_input.HeaderText = "QRSD ms";
            this.QRSD_ms_input.MaxInputLength = 8;
            this.QRSD_ms_input.Name = "QRSD_ms_input";
            this.QRSD_ms_input.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QRSD_ms_input.Width = 80;
            // 
            // QT_ms_input
            // 
            this.QT_ms_input.DataPropertyName = "QT_ms_input";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.QT_ms_input.DefaultCellStyle = dataGridViewCellStyle4;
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
            // noise_code
            // 
            this.noise_code.DataPropertyName = "noise_code";
            this.noise_code.HeaderText = "noise_code";
            this.noise_code.Name = "noise_code";
            this.noise_code.Visible = false;
            // 
            // noise_name
            // 
            this.noise_name.DataPropertyName = "noise_name";
            this.noise_name.HeaderText = "noise_name";
            this.noise_name.Name = "noise_name";
            this.noise_name.Visible = false;
            // 
            // CSE_code
            // 
            this.CSE_code.DataPropertyName = "CSE_code";
            this.CSE_code.HeaderText = "CSE_code";
            this.CSE_code.Name = "CSE_code";
            this.CSE_code.Visible = false;
            // 
            // sequence
            // 
            this.sequence.DataPropertyName = "sequence";
            this.sequence.HeaderText = "sequence";
            this.sequence.Name = "sequence";
            this.sequence.Visible = false;
            // 
            // aid
            // 
            this.aid.DataPropertyName = "aid";
            this.aid.HeaderText = "aid";
            this.aid.Name = "aid";
            this.aid.Visible = false;
            // 
            // comb_CSE_code
            // 
            this.comb_CSE_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_CSE_code.FormattingEnabled = true;
            this.comb_CSE_code.Location = new System.Drawing.Point(60, 3);
            this.comb_CSE_code.Name = "comb_CSE_code";
            this.comb_CSE_code.Size = new System.Drawing.Size(100, 22);
            this.comb_CSE_code.TabIndex = 5;
            this.comb_CSE_code.SelectedIndexChanged += new System.EventHandler(this.comb_CSE_code_SelectedIndexChanged);
            this.comb_CSE_code.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_CSE_code_MouseDown);
            // 
            // comb_noise_code
            // 
            this.comb_noise_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_noise_code.FormattingEnabled = true;
            this.comb_noise_code.Location = new System.Drawing.Point(249, 3);
            this.comb_noise_code.Name = "comb_noise_code";
            this.comb_noise_code.Size = new System.Drawing.Size(103, 22);
            this.comb_noise_code.TabIndex = 5;
            this.comb_noise_code.SelectedIndexChanged += new System.EventHandler(this.comb_noise_code_SelectedIndexChanged);
            this.comb_noise_code.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_noise_code_MouseDown);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(357, 5);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(53, 18);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Digital";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButton1_MouseDown);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(416, 5);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(59, 18);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.Text = "Analog";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButton2_MouseDown);
            // 
            // comboRecordLine
            // 
            this.comboRecordLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecordLine.FormattingEnabled = true;
            this.comboRecordLine.Location = new System.Drawing.Point(481, 3);
            this.comboRecordLine.Name = "comboRecordLine";
            this.comboRecordLine.Size = new System.Drawing.Size(111, 22);
            this.comboRecordLine.TabIndex = 8;
            this.comboRecordLine.Visible = false;
            this.comboRecordLine.SelectedIndexChanged += new System.EventHandler(this.comb_line_record_SelectedIndexChanged);
            this.comboRecordLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_line_record_MouseDown);
            // 
            // chk_Noise50
            // 
            this.chk_Noise50.AutoSize = true;
            this.chk_Noise50.Checked = true;
            this.chk_Noise50.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Noise50.Enabled = false;
            this.chk_Noise50.Location = new System.Drawing.Point(615, 3);
            this.chk_Noise50.Name = "chk_Noise50";
            this.chk_Noise50.Size = new System.Drawing.Size(135, 18);
            this.chk_Noise50.TabIndex = 15;
            this.chk_Noise50.Text = "50Hz noise 25uV peak";
            this.chk_Noise50.UseVisualStyleBackColor = true;
            this.chk_Noise50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chk_Noise50_MouseDown);
            // 
            // chk_Noise60
            // 
            this.chk_Noise60.AutoSize = true;
            this.chk_Noise60.Location = new System.Drawing.Point(615, 23);
            this.chk_Noise60.Name = "chk_Noise60";
            this.chk_Noise60.Size = new System.Drawing.Size(135, 18);
            this.chk_Noise60.TabIndex = 15;
            this.chk_Noise60.Text = "60Hz noise 25uV peak";
            this.chk_Noise60.UseVisualStyleBackColor = true;
            this.chk_Noise60.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chk_Noise60_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ejet_form_information1
            // 
            this.ejet_form_information1.Location = new System.Drawing.Point(19, 7);
            this.ejet_form_information1.Name = "ejet_form_information1";
            this.ejet_form_information1.Size = new System.Drawing.Size(636, 22);
            this.ejet_form_information1.TabIndex = 16;
            // 
            // panelResult
            // 
            this.panelResult.BackColor = System.Drawing.Color.AliceBlue;
            this.panelResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelResult.Controls.Add(this.webBrowserResult);
            this.panelResult.Controls.Add(this.panel1);
            this.panelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResult.Location = new System.Drawing.Point(0, 0);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(1097, 630);
            this.panelResult.TabIndex = 18;
            this.panelResult.Visible = false;
            // 
            // webBrowserResult
            // 
            this.webBrowserResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserResult.Location = new System.Drawing.Point(0, 30);
            this.webBrowserResult.MinimumSize = new System.Drawing.Size(20, 23);
            this.webBrowserResult.Name = "webBrowserResult";
            this.webBrowserResult.Size = new System.Drawing.Size(1093, 596);
            this.webBrowserResult.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_close_testing_result);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.btn_export_report);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1093, 30);
            this.panel1.TabIndex = 12;
            // 
            // btn_close_testing_result
            // 
            this.btn_close_testing_result.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close_testing_result.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_close_testing_result.Image = ((System.Drawing.Image)(resources.GetObject("btn_close_testing_result.Image")));
            this.btn_close_testing_result.Location = new System.Drawing.Point(1063, 0);
            this.btn_close_testing_result.Name = "btn_close_testing_result";
            this.btn_close_testing_result.Size = new System.Drawing.Size(28, 28);
            this.btn_close_testing_result.TabIndex = 9;
            this.btn_close_testing_result.UseVisualStyleBackColor = true;
            this.btn_close_testing_result.Click += new System.EventHandler(this.onCloseTestingResultClick);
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
            // panelData
            // 
            this.panelData.Controls.Add(this.dataGridView1);
            this.panelData.Controls.Add(this.panelDataBottom);
            this.panelData.Controls.Add(this.panelDataTop);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(1097, 630);
            this.panelData.TabIndex = 19;
            // 
            // panelDataBottom
            // 
            this.panelDataBottom.Controls.Add(this.ejet_form_information1);
            this.panelDataBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataBottom.Location = new System.Drawing.Point(0, 598);
            this.panelDataBottom.Name = "panelDataBottom";
            this.panelDataBottom.Size = new System.Drawing.Size(1097, 32);
            this.panelDataBottom.TabIndex = 19;
            // 
            // panelDataTop
            // 
            this.panelDataTop.Controls.Add(this.labelFilterMeasurement);
            this.panelDataTop.Controls.Add(this.labelFilterRecord);
            this.panelDataTop.Controls.Add(this.chk_Noise60);
            this.panelDataTop.Controls.Add(this.chk_Noise50);
            this.panelDataTop.Controls.Add(this.comboRecordLine);
            this.panelDataTop.Controls.Add(this.radioButton2);
            this.panelDataTop.Controls.Add(this.radioButton1);
            this.panelDataTop.Controls.Add(this.comb_noise_code);
            this.panelDataTop.Controls.Add(this.comb_CSE_code);
            this.panelDataTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDataTop.Location = new System.Drawing.Point(0, 0);
            this.panelDataTop.Name = "panelDataTop";
            this.panelDataTop.Size = new System.Drawing.Size(1097, 42);
            this.panelDataTop.TabIndex = 18;
            // 
            // labelFilterMeasurement
            // 
            this.labelFilterMeasurement.Location = new System.Drawing.Point(168, 3);
            this.labelFilterMeasurement.Name = "labelFilterMeasurement";
            this.labelFilterMeasurement.Size = new System.Drawing.Size(79, 22);
            this.labelFilterMeasurement.TabIndex = 58;
            this.labelFilterMeasurement.Text = "Measurement:";
            this.labelFilterMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // ejet_uu_aid_04_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelResult);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Name = "ejet_uu_aid_04_ctrl";
            this.Size = new System.Drawing.Size(1097, 630);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelResult.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelDataBottom.ResumeLayout(false);
            this.panelDataTop.ResumeLayout(false);
            this.panelDataTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridViewTextBoxColumn PD_ms_input;
        private DataGridViewTextBoxColumn QRSD_ms_input;
        private DataGridViewTextBoxColumn QT_ms_input;
        private ComboBox comb_CSE_code;
        private ComboBox comb_noise_code;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private ComboBox comboRecordLine;

        private DataGridViewTextBoxColumn record_line;
        private DataGridViewTextBoxColumn noise_code;
        private DataGridViewTextBoxColumn noise_name;
        private DataGridViewTextBoxColumn CSE_code;
        private DataGridViewTextBoxColumn sequence;
        private DataGridViewTextBoxColumn aid;
        private CheckBox chk_Noise50;
        private CheckBox chk_Noise60;
        private Timer timer1;
        private ejet_form_information ejet_form_information1;
        private Panel panelResult;
        private Button btn_export_report;
        private Button btn_close_testing_result;
        private WebBrowser webBrowserResult;
        private FolderBrowserDialog folderBrowserDialogExport;
        private Panel panel1;
        private DateTimePicker dateTimePicker1;
        private Panel panelData;
        private Panel panelDataBottom;
        private Panel panelDataTop;
        private Label labelFilterRecord;
        private Label labelFilterMeasurement;

    }
}
