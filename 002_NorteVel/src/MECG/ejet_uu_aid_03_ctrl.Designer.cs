namespace MECG
{
    partial class ejet_uu_aid_03_ctrl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ejet_uu_aid_03_ctrl));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PD_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRI_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QRSD_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_ms_input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record_line = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSE_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comb_CSE_code = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_build_testing_data = new System.Windows.Forms.Button();
            this.btn_insert_aid03_test_result_master_line = new System.Windows.Forms.Button();
            this.panelResult = new System.Windows.Forms.Panel();
            this.webBrowserResult = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_close_testing_result = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btn_export_report = new System.Windows.Forms.Button();
            this.btnReportHelp = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chk_warning_color = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            this.ejet_form_information1 = new ejet_form_information();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelDataBottom = new System.Windows.Forms.Panel();
            this.panelDataTop = new System.Windows.Forms.Panel();
            this.labelFilterRecord = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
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
            this.PRI_ms_input,
            this.QRSD_ms_input,
            this.QT_ms_input,
            this.record_line,
            this.CSE_code,
            this.aid,
            this.sequence});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 100;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1132, 560);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEndEdit);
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
            // CSE_code
            // 
            this.CSE_code.DataPropertyName = "CSE_code";
            this.CSE_code.HeaderText = "CSE_code";
            this.CSE_code.Name = "CSE_code";
            this.CSE_code.Visible = false;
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
            // comb_CSE_code
            // 
            this.comb_CSE_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_CSE_code.FormattingEnabled = true;
            this.comb_CSE_code.Location = new System.Drawing.Point(60, 3);
            this.comb_CSE_code.Name = "comb_CSE_code";
            this.comb_CSE_code.Size = new System.Drawing.Size(100, 22);
            this.comb_CSE_code.TabIndex = 4;
            this.comb_CSE_code.SelectedIndexChanged += new System.EventHandler(this.comb_CSE_code_SelectedIndexChanged);
            this.comb_CSE_code.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comb_CSE_code_MouseDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_build_testing_data);
            this.groupBox1.Controls.Add(this.btn_insert_aid03_test_result_master_line);
            this.groupBox1.Location = new System.Drawing.Point(547, 333);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 117);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contoso developer only ";
            this.groupBox1.Visible = false;
            // 
            // btn_build_testing_data
            // 
            this.btn_build_testing_data.Location = new System.Drawing.Point(7, 76);
            this.btn_build_testing_data.Name = "btn_build_testing_data";
            this.btn_build_testing_data.Size = new System.Drawing.Size(227, 27);
            this.btn_build_testing_data.TabIndex = 2;
            this.btn_build_testing_data.Text = "build_testing_data";
            this.btn_build_testing_data.UseVisualStyleBackColor = true;
            this.btn_build_testing_data.Click += new System.EventHandler(this.btn_build_testing_data_Click);
            // 
            // btn_insert_aid03_test_result_master_line
            // 
            this.btn_insert_aid03_test_result_master_line.Location = new System.Drawing.Point(6, 42);
            this.btn_insert_aid03_test_result_master_line.Name = "btn_insert_aid03_test_result_master_line";
            this.btn_insert_aid03_test_result_master_line.Size = new System.Drawing.Size(228, 27);
            this.btn_insert_aid03_test_result_master_line.TabIndex = 0;
            this.btn_insert_aid03_test_result_master_line.Text = "insert_aid03_test_result_master_line";
            this.btn_insert_aid03_test_result_master_line.UseVisualStyleBackColor = true;
            this.btn_insert_aid03_test_result_master_line.Click += new System.EventHandler(this.btn_insert_aid03_test_result_master_line_Click);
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
            this.panelResult.Size = new System.Drawing.Size(1132, 620);
            this.panelResult.TabIndex = 16;
            this.panelResult.Visible = false;
            // 
            // webBrowserResult
            // 
            this.webBrowserResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserResult.Location = new System.Drawing.Point(0, 30);
            this.webBrowserResult.MinimumSize = new System.Drawing.Size(20, 23);
            this.webBrowserResult.Name = "webBrowserResult";
            this.webBrowserResult.Size = new System.Drawing.Size(1128, 586);
            this.webBrowserResult.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_close_testing_result);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.btn_export_report);
            this.panel1.Controls.Add(this.btnReportHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1128, 30);
            this.panel1.TabIndex = 12;
            // 
            // btn_close_testing_result
            // 
            this.btn_close_testing_result.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close_testing_result.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_close_testing_result.Image = ((System.Drawing.Image)(resources.GetObject("btn_close_testing_result.Image")));
            this.btn_close_testing_result.Location = new System.Drawing.Point(1098, 0);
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
            // btnReportHelp
            // 
            this.btnReportHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReportHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnReportHelp.Image")));
            this.btnReportHelp.Location = new System.Drawing.Point(295, 6);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new System.Drawing.Size(18, 18);
            this.btnReportHelp.TabIndex = 61;
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.onReportHelpClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chk_warning_color
            // 
            this.chk_warning_color.AutoSize = true;
            this.chk_warning_color.Location = new System.Drawing.Point(643, 7);
            this.chk_warning_color.Name = "chk_warning_color";
            this.chk_warning_color.Size = new System.Drawing.Size(236, 18);
            this.chk_warning_color.TabIndex = 18;
            this.chk_warning_color.Text = "show color red for possible abnormal value";
            this.chk_warning_color.UseVisualStyleBackColor = true;
            this.chk_warning_color.CheckedChanged += new System.EventHandler(this.chk_warning_color_CheckedChanged);
            // 
            // ejet_form_information1
            // 
            this.ejet_form_information1.Location = new System.Drawing.Point(19, 7);
            this.ejet_form_information1.Name = "ejet_form_information1";
            this.ejet_form_information1.Size = new System.Drawing.Size(611, 22);
            this.ejet_form_information1.TabIndex = 17;
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.dataGridView1);
            this.panelData.Controls.Add(this.panelDataBottom);
            this.panelData.Controls.Add(this.panelDataTop);
            this.panelData.Controls.Add(this.groupBox1);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(1132, 620);
            this.panelData.TabIndex = 19;
            // 
            // panelDataBottom
            // 
            this.panelDataBottom.Controls.Add(this.ejet_form_information1);
            this.panelDataBottom.Controls.Add(this.chk_warning_color);
            this.panelDataBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataBottom.Location = new System.Drawing.Point(0, 588);
            this.panelDataBottom.Name = "panelDataBottom";
            this.panelDataBottom.Size = new System.Drawing.Size(1132, 32);
            this.panelDataBottom.TabIndex = 20;
            // 
            // panelDataTop
            // 
            this.panelDataTop.Controls.Add(this.labelFilterRecord);
            this.panelDataTop.Controls.Add(this.comb_CSE_code);
            this.panelDataTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDataTop.Location = new System.Drawing.Point(0, 0);
            this.panelDataTop.Name = "panelDataTop";
            this.panelDataTop.Size = new System.Drawing.Size(1132, 28);
            this.panelDataTop.TabIndex = 19;
            // 
            // labelFilterRecord
            // 
            this.labelFilterRecord.Location = new System.Drawing.Point(3, 3);
            this.labelFilterRecord.Name = "labelFilterRecord";
            this.labelFilterRecord.Size = new System.Drawing.Size(55, 22);
            this.labelFilterRecord.TabIndex = 58;
            this.labelFilterRecord.Text = "Record:";
            this.labelFilterRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ejet_uu_aid_03_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelResult);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Name = "ejet_uu_aid_03_ctrl";
            this.Size = new System.Drawing.Size(1132, 620);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panelResult.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelDataBottom.ResumeLayout(false);
            this.panelDataBottom.PerformLayout();
            this.panelDataTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox comb_CSE_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn PD_ms_input;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRI_ms_input;
        private System.Windows.Forms.DataGridViewTextBoxColumn QRSD_ms_input;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT_ms_input;
        private System.Windows.Forms.DataGridViewTextBoxColumn record_line;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSE_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn aid;
        private System.Windows.Forms.DataGridViewTextBoxColumn sequence;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_insert_aid03_test_result_master_line;
        private System.Windows.Forms.Panel panelResult;
        private System.Windows.Forms.Button btn_close_testing_result;
        private System.Windows.Forms.WebBrowser webBrowserResult;
        private System.Windows.Forms.Button btn_build_testing_data;
        private System.Windows.Forms.Timer timer1;
        private ejet_form_information ejet_form_information1;
        private System.Windows.Forms.CheckBox chk_warning_color;
        private System.Windows.Forms.Button btn_export_report;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogExport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnReportHelp;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Panel panelDataBottom;
        private System.Windows.Forms.Panel panelDataTop;
        private System.Windows.Forms.Label labelFilterRecord;
    }
}
