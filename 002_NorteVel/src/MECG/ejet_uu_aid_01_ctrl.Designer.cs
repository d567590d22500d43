using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MECG
{
    partial class ejet_uu_aid_01_ctrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ejet_uu_aid_01_ctrl));
            this.btn_developer_build_data = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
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
            this.record_line = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wave_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amplitude_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amplitude_type_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboWaveformRecord = new System.Windows.Forms.ComboBox();
            this.radioDigital = new System.Windows.Forms.RadioButton();
            this.radioAnalog = new System.Windows.Forms.RadioButton();
            this.btn_create_testing_data = new System.Windows.Forms.Button();
            this.get_testing_result_analog = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_insert_aid01_test_result_master_line = new System.Windows.Forms.Button();
            this.webBrowserResult = new System.Windows.Forms.WebBrowser();
            this.btn_close_testing_result = new System.Windows.Forms.Button();
            this.panelResult = new System.Windows.Forms.Panel();
            this.panelResultTop = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnReportHelp = new System.Windows.Forms.Button();
            this.btn_export_report = new System.Windows.Forms.Button();
            this.comboAmplitude = new System.Windows.Forms.ComboBox();
            this.comboAnalogRecordLine = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chk_warning_color = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            this.btn_switch_coulmn_row = new System.Windows.Forms.Button();
            this.combAnalogResultType = new System.Windows.Forms.ComboBox();
            this.btnResultMethodHelp = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelDataBottom = new System.Windows.Forms.Panel();
            this.ejet_form_information1 = new MECG.ejet_form_information();
            this.panelDataTop = new System.Windows.Forms.Panel();
            this.labelFilterMeasurement = new System.Windows.Forms.Label();
            this.labelFilterRecord = new System.Windows.Forms.Label();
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
            this.btn_developer_build_data.Location = new System.Drawing.Point(6, 24);
            this.btn_developer_build_data.Name = "btn_developer_build_data";
            this.btn_developer_build_data.Size = new System.Drawing.Size(141, 27);
            this.btn_developer_build_data.TabIndex = 0;
            this.btn_developer_build_data.Text = "insert aid01_test rowdata";
            this.btn_developer_build_data.UseVisualStyleBackColor = true;
            this.btn_developer_build_data.Click += new System.EventHandler(this.btn_developer_build_data_Click);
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
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 250;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1101, 577);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEndEdit);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellValueChanged);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // lead01v
            // 
            this.lead01v.DataPropertyName = "lead01v";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead01v.DefaultCellStyle = dataGridViewCellStyle2;
            this.lead01v.HeaderText = "I";
            this.lead01v.MaxInputLength = 8;
            this.lead01v.Name = "lead01v";
            this.lead01v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead01v.Width = 60;
            // 
            // lead02v
            // 
            this.lead02v.DataPropertyName = "lead02v";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead02v.DefaultCellStyle = dataGridViewCellStyle3;
            this.lead02v.HeaderText = "II";
            this.lead02v.MaxInputLength = 8;
            this.lead02v.Name = "lead02v";
            this.lead02v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead02v.Width = 60;
            // 
            // lead03v
            // 
            this.lead03v.DataPropertyName = "lead03v";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead03v.DefaultCellStyle = dataGridViewCellStyle4;
            this.lead03v.HeaderText = "III";
            this.lead03v.MaxInputLength = 8;
            this.lead03v.Name = "lead03v";
            this.lead03v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead03v.Width = 60;
            // 
            // lead04v
            // 
            this.lead04v.DataPropertyName = "lead04v";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead04v.DefaultCellStyle = dataGridViewCellStyle5;
            this.lead04v.HeaderText = "aVR";
            this.lead04v.MaxInputLength = 8;
            this.lead04v.Name = "lead04v";
            this.lead04v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead04v.Width = 60;
            // 
            // lead05v
            // 
            this.lead05v.DataPropertyName = "lead05v";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead05v.DefaultCellStyle = dataGridViewCellStyle6;
            this.lead05v.HeaderText = "aVL";
            this.lead05v.MaxInputLength = 8;
            this.lead05v.Name = "lead05v";
            this.lead05v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead05v.Width = 60;
            // 
            // lead06v
            // 
            this.lead06v.DataPropertyName = "lead06v";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead06v.DefaultCellStyle = dataGridViewCellStyle7;
            this.lead06v.HeaderText = "aVF";
            this.lead06v.MaxInputLength = 8;
            this.lead06v.Name = "lead06v";
            this.lead06v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead06v.Width = 60;
            // 
            // lead07v
            // 
            this.lead07v.DataPropertyName = "lead07v";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead07v.DefaultCellStyle = dataGridViewCellStyle8;
            this.lead07v.HeaderText = "V1";
            this.lead07v.MaxInputLength = 8;
            this.lead07v.Name = "lead07v";
            this.lead07v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead07v.Width = 60;
            // 
            // lead08v
            // 
            this.lead08v.DataPropertyName = "lead08v";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead08v.DefaultCellStyle = dataGridViewCellStyle9;
            this.lead08v.HeaderText = "V2";
            this.lead08v.MaxInputLength = 8;
            this.lead08v.Name = "lead08v";
            this.lead08v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead08v.Width = 60;
            // 
            // lead09v
            // 
            this.lead09v.DataPropertyName = "lead09v";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead09v.DefaultCellStyle = dataGridViewCellStyle10;
            this.lead09v.HeaderText = "V3";
            this.lead09v.MaxInputLength = 8;
            this.lead09v.Name = "lead09v";
            this.lead09v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead09v.Width = 60;
            // 
            // lead10v
            // 
            this.lead10v.DataPropertyName = "lead10v";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead10v.DefaultCellStyle = dataGridViewCellStyle11;
            this.lead10v.HeaderText = "V4";
            this.lead10v.MaxInputLength = 8;
            this.lead10v.Name = "lead10v";
            this.lead10v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead10v.Width = 60;
            // 
            // lead11v
            // 
            this.lead11v.DataPropertyName = "lead11v";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead11v.DefaultCellStyle = dataGridViewCellStyle12;
            this.lead11v.HeaderText = "V5";
            this.lead11v.MaxInputLength = 8;
            this.lead11v.Name = "lead11v";
            this.lead11v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead11v.Width = 60;
            // 
            // lead12v
            // 
            this.lead12v.DataPropertyName = "lead12v";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lead12v.DefaultCellStyle = dataGridViewCellStyle13;
            this.lead12v.HeaderText = "V6";
            this.lead12v.MaxInputLength = 8;
            this.lead12v.Name = "lead12v";
            this.lead12v.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lead12v.Width = 60;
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
            // amplitude_code
            // 
            this.amplitude_code.DataPropertyName = "amplitude_code";
            this.amplitude_code.HeaderText = "amplitude_code";
            this.amplitude_code.Name = "amplitude_code";
            this.amplitude_code.Visible = false;
            // 
            // amplitude_type_name
            // 
            this.amplitude_type_name.DataPropertyName = "amplitude_type_name";
            this.amplitude_type_name.HeaderText = "amplitude_type_name";
            this.amplitude_type_name.Name = "amplitude_type_name";
            this.amplitude_type_name.Visible = false;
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
            // comboWaveformRecord
            // 
            this.comboWaveformRecord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWaveformRecord.Font = new System.Drawing.Font("Arial", 8.25F);
            this.comboWaveformRecord.FormattingEnabled = true;
            this.comboWaveformRecord.Location = new System.Drawing.Point(60, 3);
            this.comboWaveformRecord.Name = "comboWaveformRecord";
            this.comboWaveformRecord.Size = new System.Drawing.Size(100, 22);
            this.comboWaveformRecord.TabIndex = 2;
            this.comboWaveformRecord.SelectedIndexChanged += new System.EventHandler(this.onWaveformCodeSelectedIndexChanged);
            this.comboWaveformRecord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onWaveformRecordMouseDown);
            // 
            // radioDigital
            // 
            this.radioDigital.AutoSize = true;
            this.radioDigital.Checked = true;
            this.radioDigital.Font = new System.Drawing.Font("Arial", 8.25F);
            this.radioDigital.Location = new System.Drawing.Point(357, 5);
            this.radioDigital.Name = "radioDigital";
            this.radioDigital.Size = new System.Drawing.Size(53, 18);
            this.radioDigital.TabIndex = 4;
            this.radioDigital.TabStop = true;
            this.radioDigital.Text = "Digital";
            this.radioDigital.UseVisualStyleBackColor = true;
            this.radioDigital.CheckedChanged += new System.EventHandler(this.onDigitalCheckedChanged);
            this.radioDigital.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onDigitalMouseDown);
            // 
            // radioAnalog
            // 
            this.radioAnalog.AutoSize = true;
            this.radioAnalog.Font = new System.Drawing.Font("Arial", 8.25F);
            this.radioAnalog.Location = new System.Drawing.Point(416, 5);
            this.radioAnalog.Name = "radioAnalog";
            this.radioAnalog.Size = new System.Drawing.Size(59, 18);
            this.radioAnalog.TabIndex = 4;
            this.radioAnalog.Text = "Analog";
            this.radioAnalog.UseVisualStyleBackColor = true;
            this.radioAnalog.CheckedChanged += new System.EventHandler(this.onAnalogCheckedChanged);
            this.radioAnalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onAnalogMouseDown);
            // 
            // btn_create_testing_data
            // 
            this.btn_create_testing_data.Location = new System.Drawing.Point(153, 24);
            this.btn_create_testing_data.Name = "btn_create_testing_data";
            this.btn_create_testing_data.Size = new System.Drawing.Size(180, 27);
            this.btn_create_testing_data.TabIndex = 5;
            this.btn_create_testing_data.Text = "update random input aid01_test value";
            this.btn_create_testing_data.UseVisualStyleBackColor = true;
            this.btn_create_testing_data.Click += new System.EventHandler(this.btn_create_testing_data_Click);
            // 
            // get_testing_result_analog
            // 
            this.get_testing_result_analog.Location = new System.Drawing.Point(223, 59);
            this.get_testing_result_analog.Name = "get_testing_result_analog";
            this.get_testing_result_analog.Size = new System.Drawing.Size(156, 27);
            this.get_testing_result_analog.TabIndex = 6;
            this.get_testing_result_analog.Text = "Get comparison result Analog";
            this.get_testing_result_analog.UseVisualStyleBackColor = true;
            this.get_testing_result_analog.Click += new System.EventHandler(this.onDebugGetResultAnalogClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btn_insert_aid01_test_result_master_line);
            this.groupBox1.Controls.Add(this.btn_developer_build_data);
            this.groupBox1.Controls.Add(this.btn_create_testing_data);
            this.groupBox1.Controls.Add(this.get_testing_result_analog);
            this.groupBox1.Location = new System.Drawing.Point(192, 184);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 154);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contoso developer only ";
            this.groupBox1.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(7, 92);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(235, 23);
            this.button2.TabIndex = 16;
            this.button2.Text = "update [aid01_test_standard] for j ampitude";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(7, 121);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(235, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "create aid01_test_transformation";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_insert_aid01_test_result_master_line
            // 
            this.btn_insert_aid01_test_result_master_line.Location = new System.Drawing.Point(7, 59);
            this.btn_insert_aid01_test_result_master_line.Name = "btn_insert_aid01_test_result_master_line";
            this.btn_insert_aid01_test_result_master_line.Size = new System.Drawing.Size(210, 27);
            this.btn_insert_aid01_test_result_master_line.TabIndex = 6;
            this.btn_insert_aid01_test_result_master_line.Text = "insert_aid01_test_result_master_line";
            this.btn_insert_aid01_test_result_master_line.UseVisualStyleBackColor = true;
            this.btn_insert_aid01_test_result_master_line.Click += new System.EventHandler(this.btn_insert_aid01_test_result_master_line_Click);
            // 
            // webBrowserResult
            // 
            this.webBrowserResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserResult.Location = new System.Drawing.Point(0, 30);
            this.webBrowserResult.MinimumSize = new System.Drawing.Size(20, 23);
            this.webBrowserResult.Name = "webBrowserResult";
            this.webBrowserResult.Size = new System.Drawing.Size(1097, 603);
            this.webBrowserResult.TabIndex = 8;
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
            // panelResult
            // 
            this.panelResult.BackColor = System.Drawing.Color.AliceBlue;
            this.panelResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelResult.Controls.Add(this.webBrowserResult);
            this.panelResult.Controls.Add(this.panelResultTop);
            this.panelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResult.Location = new System.Drawing.Point(0, 0);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(1101, 637);
            this.panelResult.TabIndex = 10;
            this.panelResult.Visible = false;
            // 
            // panelResultTop
            // 
            this.panelResultTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResultTop.Controls.Add(this.btn_close_testing_result);
            this.panelResultTop.Controls.Add(this.dateTimePicker1);
            this.panelResultTop.Controls.Add(this.btnReportHelp);
            this.panelResultTop.Controls.Add(this.btn_export_report);
            this.panelResultTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelResultTop.Location = new System.Drawing.Point(0, 0);
            this.panelResultTop.Name = "panelResultTop";
            this.panelResultTop.Size = new System.Drawing.Size(1097, 30);
            this.panelResultTop.TabIndex = 11;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(137, 5);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker1.TabIndex = 11;
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReportHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnReportHelp.Image")));
            this.btnReportHelp.Location = new System.Drawing.Point(295, 6);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new System.Drawing.Size(18, 18);
            this.btnReportHelp.TabIndex = 56;
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.onReportHelpClick);
            // 
            // btn_export_report
            // 
            this.btn_export_report.Location = new System.Drawing.Point(3, 5);
            this.btn_export_report.Name = "btn_export_report";
            this.btn_export_report.Size = new System.Drawing.Size(128, 20);
            this.btn_export_report.TabIndex = 10;
            this.btn_export_report.Text = "Export Result Report";
            this.btn_export_report.UseVisualStyleBackColor = true;
            this.btn_export_report.Click += new System.EventHandler(this.onExportResultReportClick);
            // 
            // comboAmplitude
            // 
            this.comboAmplitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAmplitude.Font = new System.Drawing.Font("Arial", 8.25F);
            this.comboAmplitude.FormattingEnabled = true;
            this.comboAmplitude.Location = new System.Drawing.Point(249, 3);
            this.comboAmplitude.Name = "comboAmplitude";
            this.comboAmplitude.Size = new System.Drawing.Size(103, 22);
            this.comboAmplitude.TabIndex = 2;
            this.comboAmplitude.SelectedIndexChanged += new System.EventHandler(this.onAmplitudeSelectedIndexChanged);
            this.comboAmplitude.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onWaveformRecordMouseDown);
            // 
            // comboAnalogRecordLine
            // 
            this.comboAnalogRecordLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAnalogRecordLine.FormattingEnabled = true;
            this.comboAnalogRecordLine.Location = new System.Drawing.Point(481, 3);
            this.comboAnalogRecordLine.Name = "comboAnalogRecordLine";
            this.comboAnalogRecordLine.Size = new System.Drawing.Size(111, 22);
            this.comboAnalogRecordLine.TabIndex = 2;
            this.comboAnalogRecordLine.Visible = false;
            this.comboAnalogRecordLine.SelectedIndexChanged += new System.EventHandler(this.onRecordLineSelectedIndexChanged);
            this.comboAnalogRecordLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onWaveformRecordMouseDown);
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
            this.chk_warning_color.TabIndex = 13;
            this.chk_warning_color.Text = "show color red for possible abnormal value";
            this.chk_warning_color.UseVisualStyleBackColor = true;
            this.chk_warning_color.CheckedChanged += new System.EventHandler(this.chk_warning_color_CheckedChanged);
            // 
            // btn_switch_coulmn_row
            // 
            this.btn_switch_coulmn_row.Location = new System.Drawing.Point(885, 5);
            this.btn_switch_coulmn_row.Name = "btn_switch_coulmn_row";
            this.btn_switch_coulmn_row.Size = new System.Drawing.Size(139, 22);
            this.btn_switch_coulmn_row.TabIndex = 15;
            this.btn_switch_coulmn_row.Text = "Switch Column Row Data";
            this.btn_switch_coulmn_row.UseVisualStyleBackColor = true;
            this.btn_switch_coulmn_row.Click += new System.EventHandler(this.onSwitchCoulmnRowClick);
            // 
            // combAnalogResultType
            // 
            this.combAnalogResultType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combAnalogResultType.FormattingEnabled = true;
            this.combAnalogResultType.Location = new System.Drawing.Point(640, 3);
            this.combAnalogResultType.Name = "combAnalogResultType";
            this.combAnalogResultType.Size = new System.Drawing.Size(189, 22);
            this.combAnalogResultType.TabIndex = 2;
            this.combAnalogResultType.Visible = false;
            // 
            // btnResultMethodHelp
            // 
            this.btnResultMethodHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnResultMethodHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnResultMethodHelp.Image")));
            this.btnResultMethodHelp.Location = new System.Drawing.Point(617, 5);
            this.btnResultMethodHelp.Name = "btnResultMethodHelp";
            this.btnResultMethodHelp.Size = new System.Drawing.Size(17, 17);
            this.btnResultMethodHelp.TabIndex = 55;
            this.btnResultMethodHelp.UseVisualStyleBackColor = true;
            this.btnResultMethodHelp.Visible = false;
            this.btnResultMethodHelp.Click += new System.EventHandler(this.onResultMethodHelpClick);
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
            this.panelData.Size = new System.Drawing.Size(1101, 637);
            this.panelData.TabIndex = 56;
            // 
            // panelDataBottom
            // 
            this.panelDataBottom.Controls.Add(this.ejet_form_information1);
            this.panelDataBottom.Controls.Add(this.chk_warning_color);
            this.panelDataBottom.Controls.Add(this.btn_switch_coulmn_row);
            this.panelDataBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataBottom.Location = new System.Drawing.Point(0, 605);
            this.panelDataBottom.Name = "panelDataBottom";
            this.panelDataBottom.Size = new System.Drawing.Size(1101, 32);
            this.panelDataBottom.TabIndex = 57;
            // 
            // ejet_form_information1
            // 
            this.ejet_form_information1.Location = new System.Drawing.Point(19, 7);
            this.ejet_form_information1.Name = "ejet_form_information1";
            this.ejet_form_information1.Size = new System.Drawing.Size(618, 18);
            this.ejet_form_information1.TabIndex = 12;
            // 
            // panelDataTop
            // 
            this.panelDataTop.Controls.Add(this.labelFilterMeasurement);
            this.panelDataTop.Controls.Add(this.labelFilterRecord);
            this.panelDataTop.Controls.Add(this.radioAnalog);
            this.panelDataTop.Controls.Add(this.radioDigital);
            this.panelDataTop.Controls.Add(this.comboAmplitude);
            this.panelDataTop.Controls.Add(this.combAnalogResultType);
            this.panelDataTop.Controls.Add(this.comboAnalogRecordLine);
            this.panelDataTop.Controls.Add(this.comboWaveformRecord);
            this.panelDataTop.Controls.Add(this.btnResultMethodHelp);
            this.panelDataTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDataTop.Location = new System.Drawing.Point(0, 0);
            this.panelDataTop.Name = "panelDataTop";
            this.panelDataTop.Size = new System.Drawing.Size(1101, 28);
            this.panelDataTop.TabIndex = 56;
            // 
            // labelFilterMeasurement
            // 
            this.labelFilterMeasurement.Location = new System.Drawing.Point(168, 3);
            this.labelFilterMeasurement.Name = "labelFilterMeasurement";
            this.labelFilterMeasurement.Size = new System.Drawing.Size(79, 22);
            this.labelFilterMeasurement.TabIndex = 57;
            this.labelFilterMeasurement.Text = "Measurement:";
            this.labelFilterMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFilterRecord
            // 
            this.labelFilterRecord.Location = new System.Drawing.Point(3, 3);
            this.labelFilterRecord.Name = "labelFilterRecord";
            this.labelFilterRecord.Size = new System.Drawing.Size(55, 22);
            this.labelFilterRecord.TabIndex = 56;
            this.labelFilterRecord.Text = "Record:";
            this.labelFilterRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ejet_uu_aid_01_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelResult);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Name = "ejet_uu_aid_01_ctrl";
            this.Size = new System.Drawing.Size(1101, 637);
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

        #endregion

        private System.Windows.Forms.Button btn_developer_build_data;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox comboWaveformRecord;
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
        private DataGridViewTextBoxColumn record_line;
        private DataGridViewTextBoxColumn wave_code;
        private DataGridViewTextBoxColumn amplitude_code;
        private DataGridViewTextBoxColumn amplitude_type_name;
        private DataGridViewTextBoxColumn aid;
        private DataGridViewTextBoxColumn sequence;
        private System.Windows.Forms.RadioButton radioDigital;
        private System.Windows.Forms.RadioButton radioAnalog;
        private System.Windows.Forms.Button btn_create_testing_data;
        private System.Windows.Forms.Button get_testing_result_analog;
        private System.Windows.Forms.GroupBox groupBox1;
        private Button btn_insert_aid01_test_result_master_line;
        private WebBrowser webBrowserResult;
        private Button btn_close_testing_result;
        private Panel panelResult;
        private ComboBox comboAmplitude;
        private ComboBox comboAnalogRecordLine;
        private Timer timer1;
        private ejet_form_information ejet_form_information1;
        private CheckBox chk_warning_color;
        private Button btn_export_report;
        private FolderBrowserDialog folderBrowserDialogExport;
        private Button button1;
        private Button btn_switch_coulmn_row;
        private Button button2;
        private Panel panelResultTop;
        private DateTimePicker dateTimePicker1;
        private ComboBox combAnalogResultType;
        private Button btnResultMethodHelp;
        private Button btnReportHelp;
        private Panel panelData;
        private Panel panelDataBottom;
        private Panel panelDataTop;
        private Label labelFilterRecord;
        private Label labelFilterMeasurement;
    }
}
