/*
 * Main window that lets the user pick a testing standard and one of its tests, shows the single
 * matching page control in the tab area, and routes Compare, Clear and Save to that page. On
 * construction it points DBfunc at the configured database and starts the embedded HTTP server. It
 * also arms a three-minute keep-alive timer that re-checks the server login, adds Account Info and
 * About items to the window's system menu, and subscribes to the data events of all four page
 * controls. At load, UpdateMode fills the standard combo, then the test combo for that standard,
 * then restores the selection stored in the current_selected_doc row with aid 1; on closing that
 * row is written back and the server is stopped. Export writes CSE, six CTS and CSE noise text
 * files of comma-separated lines into a new timestamped folder under a folder the user picks.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using evteRio;
using MivoZa;

namespace MECG
{
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Has the same signature as EnableServerKeepAlive(bool), so a delegate of this type can
        /// wrap that method.
        /// </summary>
        public delegate void EnableServerKeepAliveCallback(bool enable);


        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static MainForm mainForm;  
        /// <summary>
        /// Lazily creates one MainForm on first access and returns that same object afterwards; the
        /// constructor stays public, so a form built directly with new is not this instance.
        /// </summary>
        public static MainForm Instance
        {
            get
            {
                if (mainForm == null)
                {
                    mainForm = new MainForm();
                }
                return mainForm;
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox group_testing_header_select;
        private System.Windows.Forms.ComboBox comboStandard;
        private System.Windows.Forms.ComboBox comboTest;
        /// <summary>
        /// A field initializer, so it runs before the constructor body; every query in this form
        /// filters on this language code, and SaveCurrentSelectedDocument stores it back.
        /// </summary>
        private string language_code = general.get_current_language_code_for_db();
        private System.Windows.Forms.TabPage tabPage4;
        private ejet_uu_aid_04_ctrl ejet_uu_aid_04_ctrl1;
        private System.Windows.Forms.TabPage tabPage3;
        private ejet_uu_aid_03_ctrl ejet_uu_aid_03_ctrl1;
        private System.Windows.Forms.TabPage tabPage2;
        private ejet_uu_aid_02_ctrl ejet_uu_aid_02_ctrl1;
        private System.Windows.Forms.TabPage tabPage1;
        private ejet_uu_aid_01_ctrl ejet_uu_aid_01_ctrl1;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Command identifiers given to the two items InitSystemMenu inserts; WndProc matches the
        /// WParam of WM_SYSCOMMAND against them.
        /// </summary>
        private const int SYSMENU_LICENSE_ID = 4;
        private const int SYSMENU_ABOUT_ID = 5;
                 
        /// <summary>
        /// Created by a field initializer before the constructor body runs; it is started in the
        /// constructor only when a free port is found and stopped in onFormClosing.
        /// </summary>
        private HttpServer srvr = new HttpServer(5); 
        private System.Windows.Forms.Button btnImportTestData;
        /// <summary>
        /// Drives onServerKeepAliveTimer; its interval, handler and first Start are set in the
        /// constructor after InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer serverKeepAliveTimer = new Timer();
        private System.Windows.Forms.Button btnExportTestingData;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogExport;
        private System.Windows.Forms.Button btn_build_standard_data_for_ejet_developer_only;
        private System.Windows.Forms.Label lbl_trial_warning;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.Panel panelTab;
         

        /// <summary>
        /// DBfunc receives its connection string and database type before anything else in the
        /// constructor, so every later query in this form uses them.
        /// </summary>
        public MainForm()
        {
            string DB_connect_string = general.db_location();
            DBfunc.connectionString = DB_connect_string;
            DBfunc.DBType = general.db_type();
  
            #region HTTP server
  
            // Scans ports 9084 through 10085 for a free one; a result above zero only decides
            // whether the server starts, and the port actually passed to Start comes from
            // general.http_port().
            int port = Convert.ToInt32(general.GetOpenPort(9084, 10085));
            if (port > 0)
            {
                srvr.Start(general.http_port());
            }
            else
            {
                MessageBox.Show("We could not find any open ports for reporting server from port 9084 to 10085!! reporting server  can not start!! Please check your system firewall!!");
            }
            #endregion
             
 
            InitializeComponent();

            // The interval is 3 * 60 * 1000 = 180000 ms, so the login is re-checked every three
            // minutes while the timer runs.
            serverKeepAliveTimer.Tick += new EventHandler(onServerKeepAliveTimer);
            serverKeepAliveTimer.Interval = 3 * 60 * 1000;
            EnableServerKeepAlive(true);

            // Reading this.Handle inside InitSystemMenu needs the native window, which is created
            // on demand if it does not exist yet.
            InitSystemMenu(); 

            // At this point InitializeComponent has put all four pages into tabMain, so each page
            // control gets both handlers exactly once; they stay attached after
            // onTestSelectedIndexChanged removes pages from the tab control.
            for (int i = 0; i < tabMain.TabCount; i++)
            {
                // Each page is expected to hold its IPageControl as its first child control.
                IPageControl tab = (tabMain.TabPages[i].Controls[0] as IPageControl);

                tab.DataVisibleChanged += onPanelDataVisibleChanged;
                (tabMain.TabPages[i].Controls[0] as IPageControl).DataGridViewValueChanged += onDataGridViewValueChanged; 

            } 
        }

        /// <summary>
        /// Order matters: the test list depends on the selected standard, and InitDefaultDocument
        /// can only select stored values once both combos hold their items.
        /// </summary>
        public void UpdateMode()
        {
            InitStandardCombo();
            UpdateTestCombo();
            InitDefaultDocument();
        } 

        /// <summary>
        /// Start on a running timer or Stop on a stopped one leaves it as it is, so repeated calls
        /// with the same value change nothing.
        /// </summary>
        public void EnableServerKeepAlive(bool enable)
        {
            if (enable)
                serverKeepAliveTimer.Start();
            else
                serverKeepAliveTimer.Stop(); 
        } 
        /// <summary>
        /// Read-only passthrough of Program.AssemblyFileVersion.
        /// </summary>
        private string ToolVersion
        {
            get
            {
                return Program.AssemblyFileVersion;
            }
        } 
  

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MECG.MainForm));
            this.group_testing_header_select = new System.Windows.Forms.GroupBox();
            this.btnImportTestData = new System.Windows.Forms.Button();
            this.btn_build_standard_data_for_ejet_developer_only = new System.Windows.Forms.Button();
            this.btnExportTestingData = new System.Windows.Forms.Button();
            this.comboStandard = new System.Windows.Forms.ComboBox();
            this.comboTest = new System.Windows.Forms.ComboBox();
            this.lbl_trial_warning = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ejet_uu_aid_04_ctrl1 = new ejet_uu_aid_04_ctrl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ejet_uu_aid_03_ctrl1 = new ejet_uu_aid_03_ctrl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ejet_uu_aid_02_ctrl1 = new ejet_uu_aid_02_ctrl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ejet_uu_aid_01_ctrl1 = new ejet_uu_aid_01_ctrl(); 
            this.tabMain = new System.Windows.Forms.TabControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.panelTab = new System.Windows.Forms.Panel();
            this.group_testing_header_select.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.panelTab.SuspendLayout();
            this.SuspendLayout(); 
            //  
            // group_testing_header_select 
            //  
            this.group_testing_header_select.BackColor = System.Drawing.SystemColors.Control;
            this.group_testing_header_select.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.group_testing_header_select.Controls.Add(this.btnImportTestData);
            this.group_testing_header_select.Controls.Add(this.btn_build_standard_data_for_ejet_developer_only);
            this.group_testing_header_select.Controls.Add(this.btnExportTestingData);
            this.group_testing_header_select.Controls.Add(this.comboStandard); 
            this.group_testing_header_select.Controls.Add(this.comboTest); 
            this.group_testing_header_select.Controls.Add(this.lbl_trial_warning); 
            this.group_testing_header_select.Dock = System.Windows.Forms.DockStyle.Top;  
            this.group_testing_header_select.Font = new System.Drawing.Font("Arial", 8.25F);  
            this.group_testing_header_select.Location = new System.Drawing.Point(0, 0); 
            this.group_testing_header_select.Name = "group_testing_header_select"; 
            this.group_testing_header_select.Size = new System.Drawing.Size(1101, 78); 
            this.group_testing_header_select.TabIndex = 4; 
            this.group_testing_header_select.TabStop = false; 
            // 
            // btnImportTestData
            // 
            this.btnImportTestData.Location = new System.Drawing.Point(390, 21);
            this.btnImportTestData.Name = "btnImportTestData";
            this.btnImportTestData.Size = new System.Drawing.Size(173, 23);
            this.btnImportTestData.TabIndex = 7;
            this.btnImportTestData.Text = "Import Testing Data";
            this.btnImportTestData.UseVisualStyleBackColor = true;
            this.btnImportTestData.Click += new System.EventHandler(this.onImportTestDataClick);
            // 
            // btn_build_standard_data_for_ejet_developer_only
            // 
            this.btn_build_standard_data_for_ejet_developer_only.Location = new System.Drawing.Point(784, 38);
            this.btn_build_standard_data_for_ejet_developer_only.Name = "btn_build_standard_data_for_ejet_developer_only";
            this.btn_build_standard_data_for_ejet_developer_only.Size = new System.Drawing.Size(82, 23);
            this.btn_build_standard_data_for_ejet_developer_only.TabIndex = 8;
            this.btn_build_standard_data_for_ejet_developer_only.Text = "build_std_test_data";
            this.btn_build_standard_data_for_ejet_developer_only.UseVisualStyleBackColor = true;
            this.btn_build_standard_data_for_ejet_developer_only.Visible = false;
            this.btn_build_standard_data_for_ejet_developer_only.Click += new System.EventHandler(this.btn_build_standard_data_for_ejet_developer_only_Click);
            // 
            // btnExportTestingData
            // 
            this.btnExportTestingData.Location = new System.Drawing.Point(569, 21);
            this.btnExportTestingData.Name = "btnExportTestingData";
            this.btnExportTestingData.Size = new System.Drawing.Size(173, 23);
            this.btnExportTestingData.TabIndex = 7;
            this.btnExportTestingData.Text = "Export Testing Data (Backup)";
            this.btnExportTestingData.UseVisualStyleBackColor = true;
            this.btnExportTestingData.Click += new System.EventHandler(this.onExportTestingDataClick);
            // 
            // comboStandard 
            // 
            this.comboStandard.BackColor = System.Drawing.SystemColors.Window; 
            this.comboStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
            this.comboStandard.FormattingEnabled = true; 
            this.comboStandard.Location = new System.Drawing.Point(16, 21); 
            this.comboStandard.Name = "comboStandard"; 
            this.comboStandard.Size = new System.Drawing.Size(350, 22); 
            this.comboStandard.TabIndex = 4; 
            this.comboStandard.SelectedIndexChanged += new System.EventHandler(this.onStandardSelectedIndexChanged); 
            // 
            // comboTest 
            // 
            this.comboTest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTest.Font = new System.Drawing.Font("Arial", 8.25F);
            this.comboTest.FormattingEnabled = true;
            this.comboTest.Location = new System.Drawing.Point(16, 50);
            this.comboTest.Name = "comboTest";
            this.comboTest.Size = new System.Drawing.Size(350, 22);
            this.comboTest.TabIndex = 2;
            this.comboTest.SelectedIndexChanged += new System.EventHandler(this.onTestSelectedIndexChanged);
            // 
            // lbl_trial_warning
            // 
            this.lbl_trial_warning.AutoSize = true;
            this.lbl_trial_warning.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                  0);
            this.lbl_trial_warning.ForeColor = System.Drawing.Color.Red;
            this.lbl_trial_warning.Location = new System.Drawing.Point(600, 50);
            this.lbl_trial_warning.Name = "lbl_trial_warning";
            this.lbl_trial_warning.Size = new System.Drawing.Size(466, 22);
            this.lbl_trial_warning.TabIndex = 57;
            this.lbl_trial_warning.Text = "      Trail Version is available for [CTS Interval & Duration – Absolute] only!!";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage4.Controls.Add(this.ejet_uu_aid_04_ctrl1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1093, 568);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            // 
            // ejet_uu_aid_04_ctrl1
            // 
            this.ejet_uu_aid_04_ctrl1.DataVisibleChanged = null;
            this.ejet_uu_aid_04_ctrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ejet_uu_aid_04_ctrl1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ejet_uu_aid_04_ctrl1.Location = new System.Drawing.Point(0, 0);
            this.ejet_uu_aid_04_ctrl1.Name = "ejet_uu_aid_04_ctrl1";
            this.ejet_uu_aid_04_ctrl1.Size = new System.Drawing.Size(1093, 568);
            this.ejet_uu_aid_04_ctrl1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage3.Controls.Add(this.ejet_uu_aid_03_ctrl1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1093, 568);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // ejet_uu_aid_03_ctrl1
            // 
            this.ejet_uu_aid_03_ctrl1.DataVisibleChanged = null;
            this.ejet_uu_aid_03_ctrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ejet_uu_aid_03_ctrl1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ejet_uu_aid_03_ctrl1.Location = new System.Drawing.Point(0, 0);
            this.ejet_uu_aid_03_ctrl1.Name = "ejet_uu_aid_03_ctrl1";
            this.ejet_uu_aid_03_ctrl1.Size = new System.Drawing.Size(1093, 568);
            this.ejet_uu_aid_03_ctrl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage2.Controls.Add(this.ejet_uu_aid_02_ctrl1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1093, 568);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "201.12.1.101.3.1(Inter&Dur)";
            // 
            // ejet_uu_aid_02_ctrl1
            // 
            this.ejet_uu_aid_02_ctrl1.DataVisibleChanged = null;
            this.ejet_uu_aid_02_ctrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ejet_uu_aid_02_ctrl1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ejet_uu_aid_02_ctrl1.Location = new System.Drawing.Point(3, 3);
            this.ejet_uu_aid_02_ctrl1.Name = "ejet_uu_aid_02_ctrl1";
            this.ejet_uu_aid_02_ctrl1.Size = new System.Drawing.Size(1087, 562);
            this.ejet_uu_aid_02_ctrl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage1.Controls.Add(this.ejet_uu_aid_01_ctrl1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1093, 567);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "201.12.1.101.2(Amplitude)";
            // 
            // ejet_uu_aid_01_ctrl1
            // 
            this.ejet_uu_aid_01_ctrl1.BackColor = System.Drawing.Color.Transparent;
            this.ejet_uu_aid_01_ctrl1.DataVisibleChanged = null;
            this.ejet_uu_aid_01_ctrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ejet_uu_aid_01_ctrl1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ejet_uu_aid_01_ctrl1.Location = new System.Drawing.Point(3, 3);
            this.ejet_uu_aid_01_ctrl1.Name = "ejet_uu_aid_01_ctrl1";
            this.ejet_uu_aid_01_ctrl1.Size = new System.Drawing.Size(1087, 561);
            this.ejet_uu_aid_01_ctrl1.TabIndex = 0;
            // 
            // tabMain 
            // 
            this.tabMain.Controls.Add(this.tabPage1); 
            this.tabMain.Controls.Add(this.tabPage2); 
            this.tabMain.Controls.Add(this.tabPage3); 
            this.tabMain.Controls.Add(this.tabPage4); 
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.tabMain.Location = new System.Drawing.Point(0, 10); 
            this.tabMain.Name = "tabMain"; 
            this.tabMain.SelectedIndex = 0; 
            this.tabMain.Size = new System.Drawing.Size(1101, 594); 
            this.tabMain.TabIndex = 5; 
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.btnSave);
            this.panelContainer.Controls.Add(this.btnClear);
            this.panelContainer.Controls.Add(this.btnCompare);
            this.panelContainer.Controls.Add(this.panelTab);
            this.panelContainer.Controls.Add(this.group_testing_header_select);
            this.panelContainer.Location = new System.Drawing.Point(12, 3);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(1101, 682);
            this.panelContainer.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(898, 82);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 22);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.onSaveClick);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(817, 82);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 22);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.onClearClick);
            // 
            // btnCompare
            // 
            this.btnCompare.Location = new System.Drawing.Point(736, 82);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(75, 22);
            this.btnCompare.TabIndex = 6;
            this.btnCompare.Text = "Compare";
            this.btnCompare.UseVisualStyleBackColor = true;
            this.btnCompare.Click += new System.EventHandler(this.onCompareClick);
            // 
            // panelTab
            // 
            this.panelTab.Controls.Add(this.tabMain);
            this.panelTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTab.Location = new System.Drawing.Point(0, 78);
            this.panelTab.Name = "panelTab";
            this.panelTab.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panelTab.Size = new System.Drawing.Size(1101, 604);
            this.panelTab.TabIndex = 9; 
            // 
            // MainForm 
            //  
            this.ClientSize = new System.Drawing.Size(1125, 719); 
            this.Controls.Add(this.panelContainer); 
            this.Font = new System.Drawing.Font("Arial", 8.25F); 
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon"))); 
            this.MinimumSize = new System.Drawing.Size(800, 560); 
            this.Name = "MainForm";
            this.Text = "MivoZa CDCA Software";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onFormClosing);
            this.Load += new System.EventHandler(this.onFormLoad);
            this.SizeChanged += new System.EventHandler(this.onSizeChanged);
            this.group_testing_header_select.ResumeLayout(false);
            this.group_testing_header_select.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.panelTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
  
        /// <summary>
        /// Returns an empty string instead of null when the combo has no items or no selected
        /// value, so callers building SQL always get a string.
        /// </summary>
        public string SelectedStandardCode
        {
            get
            {
                if (this.comboStandard.Items.Count == 0)
                {
                    return "";
                }
                if (this.comboStandard.SelectedValue == null)
                {
                    return "";
                } 
                return this.comboStandard.SelectedValue.ToString(); 
            }
        }

        /// <summary>
        /// Unboxes the Id column, which UpdateTestCombo types as int; a test must be selected in
        /// the bound combo for the cast to succeed.
        /// </summary>
        public int SelectedTestCode
        { 
            get
            {
                return (int)this.comboTest.SelectedValue;
            }
        }
  
        /// <summary>
        /// Asks whichever page is currently selected in tabMain.
        /// </summary>
        public bool IsDigitalSelected
        {
            get
            {
                return (tabMain.SelectedTab.Controls[0] as IPageControl).IsDigitalSelected;
            }
        }

        /// <summary>
        /// base.WndProc runs first so the standard system-menu commands keep working; only the two
        /// added command IDs get extra handling, each opening a modal dialog.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
             
            if (m.Msg == Win32Ex.WindowAPI.WM_SYSCOMMAND)
            {
                switch ((int)m.WParam)
                {
                    case SYSMENU_LICENSE_ID:
                        LicenseForm licenseForm = new LicenseForm();
                        licenseForm.ShowDialog();
                        break;
                    case SYSMENU_ABOUT_ID: 
                        AboutBox aboutForm = new AboutBox();
                        aboutForm.ShowDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// Inserts by position rather than by command: a separator at index 5, then Account Info at
        /// 6 and About at 7, each tagged with its SYSMENU constant so WndProc can recognise the
        /// click.
        /// </summary>
        private void InitSystemMenu()
        {
            IntPtr hMenu = Win32Ex.WindowAPI.GetSystemMenu(this.Handle, false);

            IntPtr hSubMenu = Win32Ex.WindowAPI.CreatePopupMenu();

            MenuItem systemItem = new MenuItem("Help");

            int position = 5;

            Win32Ex.WindowAPI.InsertMenu(hMenu, position++, Win32Ex.WindowAPI.MF_BYPOSITION | Win32Ex.WindowAPI.MF_SEPARATOR, 0, String.Empty);
            Win32Ex.WindowAPI.InsertMenu(hMenu, position++, Win32Ex.WindowAPI.MF_BYPOSITION | Win32Ex.WindowAPI.MF_STRING, SYSMENU_LICENSE_ID, "Account Info");
            Win32Ex.WindowAPI.InsertMenu(hMenu, position++, Win32Ex.WindowAPI.MF_BYPOSITION | Win32Ex.WindowAPI.MF_STRING, SYSMENU_ABOUT_ID, "About…"); 
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal; for example a'b
        /// becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }


        private void InitDefaultDocument()
        { 
            // Only the row with aid 1 holds the saved selection; SaveCurrentSelectedDocument
            // updates the same row.
            string SQL = " select * from current_selected_doc where aid=1 ";
            DataView dv = DBfunc.db_getDV(SQL);

            if (dv.Count > 0)
            {
                // If the stored code matches no item, SelectedValue stays null and the first
                // standard is picked instead.
                this.comboStandard.SelectedValue = DBfunc.DBNull_str(dv[0]["current_testing_header_code"], "");
                if (this.comboStandard.SelectedValue == null)
                {
                    this.comboStandard.SelectedIndex = 0;
                }
                 
                // Same fallback for the test: an unmatched stored value leaves SelectedValue null,
                // so the first test is taken.
                this.comboTest.SelectedValue = DBfunc.DBNull_str(dv[0]["current_selected_testing_master_aid"], "");
                if (this.comboTest.SelectedValue == null)
                {
                    this.comboTest.SelectedIndex = 0;
                }                
            } 
        } 

        /// <summary>
        /// Builds a two-column table, Display shown and Id used as the value, and binds it before
        /// filling it, so rows added afterwards appear in the combo through the binding.
        /// </summary>
        private void InitStandardCombo()
        {
            //set panel standard 
            DataTable standardTable = new DataTable();
            standardTable.Columns.Add(new DataColumn("Display", typeof(string)));
            standardTable.Columns.Add(new DataColumn("Id", typeof(string)));
             
            this.comboStandard.DataSource = standardTable;
            this.comboStandard.DisplayMember = "Display";
            this.comboStandard.ValueMember = "Id";
             
            //-------------------------------------- 
            string SQL = " select *  from testing_header  where language_code='" + EscapeSqlText(language_code) + "' order by sequence ";
            DataView testing_header_dv = DBfunc.db_getDV(SQL);

            // Demo mode keeps only headers whose code is in selectedStandards;
            // testing_header_dt_location tracks the next row index in standardTable because it
            // differs from i once rows are skipped.
            if (Program.IsRunDemo)
            {
                string[] selectedStandards = { "IEC 60601-2-25" };
                int testing_header_dt_location = 0;
                for (int i = 0; i < testing_header_dv.Count; i++)
                {
                    string testing_header_code = DBfunc.DBNull_str(testing_header_dv[i]["testing_header_code"], "");
                    if (Array.IndexOf(selectedStandards, testing_header_code) != -1)
                    {
                        standardTable.Rows.Add(standardTable.NewRow());

                        standardTable.Rows[testing_header_dt_location][0] =
                            DBfunc.DBNull_str(testing_header_dv[i]["testing_header_name"], "");

                        standardTable.Rows[testing_header_dt_location][1] = testing_header_code;

                        testing_header_dt_location++;
                    }
                } 
            } 
            else
            { 
                // Outside demo mode every header is copied, so row i of the table mirrors row i of
                // the query result.
                for (int i = 0; i < testing_header_dv.Count; i++)
                {
                    standardTable.Rows.Add(standardTable.NewRow());
                     
                    standardTable.Rows[i][0] =
                        DBfunc.DBNull_str(testing_header_dv[i]["testing_header_name"], "");

                    standardTable.Rows[i][1] =
                        DBfunc.DBNull_str(testing_header_dv[i]["testing_header_code"], "");
                }  
            } 

            // Selecting index 0 raises onStandardSelectedIndexChanged when it changes the
            // selection, and that handler rebuilds the test list for the standard.
            if (testing_header_dv.Count > 0)
            {   
                this.comboStandard.SelectedIndex = 0; 
            }   
        } 

        /// <summary>
        /// The Id column is typed int here, which is what the cast in SelectedTestCode relies on.
        /// </summary>
        private void UpdateTestCombo()
        {
            //set panel testing  
            DataTable testTable = new DataTable();
            testTable.Columns.Add(new DataColumn("Display", typeof(string)));
            testTable.Columns.Add(new DataColumn("Id", typeof(int)));

            string testing_header_code = SelectedStandardCode; //抓出 IEC 60601-2-25 or  YY0782-2010(IEC60601-2-51) 

            string SQL = " select *  from testing_master  where testing_header_code='" + EscapeSqlText(testing_header_code) +
                         "' and language_code='" + EscapeSqlText(language_code) + "' order by sequence ";
            DataView testing_dv = DBfunc.db_getDV(SQL);

            // The table is bound only when the standard has tests; otherwise the else branch at
            // the end unbinds and empties the combo.
            if (testing_dv.Count > 0)
            {
                this.comboTest.DataSource = testTable;
                this.comboTest.DisplayMember = "Display";
                this.comboTest.ValueMember = "Id";
            }  
              
           if (Program.IsRunDemo)
            {
                // Demo mode shows only the test whose aid is 2; a missing aid converts from "0"
                // and is never matched.
                int[] selectedTests = { 2 };  //aid 02

                int testing_dt_location = 0;
                for (int i = 0; i < testing_dv.Count; i++)
                {
                    int testing_master_aid = Convert.ToInt32(DBfunc.DBNull_str(testing_dv[i]["aid"], "0"));
                    if (Array.IndexOf(selectedTests, testing_master_aid) != -1)
                    {
                        testTable.Rows.Add(testTable.NewRow());
                        testTable.Rows[testing_dt_location][0] = DBfunc.DBNull_str(testing_dv[i]["testing_name"], "");
                        testTable.Rows[testing_dt_location][1] = testing_master_aid;

                        testing_dt_location++;
                    } 
                }
            } 
            else
            {
                // Outside demo mode all tests are copied in query order, keyed by their integer
                // aid.
                for (int i = 0; i < testing_dv.Count; i++)
                {
                    testTable.Rows.Add(testTable.NewRow());
                    testTable.Rows[i][0] = DBfunc.DBNull_str(testing_dv[i]["testing_name"], "");

                    testTable.Rows[i][1] = Convert.ToInt32(DBfunc.DBNull_str(testing_dv[i]["aid"], "0"));
                } 
            }

            if (testing_dv.Count > 0)
            {
                this.comboTest.SelectedIndex = 0; 
            }
            else
            {
                // Unbinding and clearing the items empties the combo so tests of the previously
                // selected standard do not remain listed.
                this.comboTest.DataSource = null;
                this.comboTest.SelectedIndex = -1;
                this.comboTest.Items.Clear();
            }
            //-------------------------------------- 
        } 

        /// <summary>
        /// Does nothing unless both combos have a selected value; otherwise it overwrites row aid 1
        /// with the standard code, test aid, language and an if_auto_tracking of 0, which
        /// InitDefaultDocument reads on the next start.
        /// </summary>
        private void SaveCurrentSelectedDocument()
        { 
            if (comboStandard.SelectedValue == null || comboTest.SelectedValue == null)
            {
                return;
            }
            string testing_header_code = comboStandard.SelectedValue.ToString(); //抓出 IEC 60601-2-25 or  YY0782-2010(IEC60601-2-51) 
            // Comes from the int Id column, so it is written into the SQL without quotes.
            string testing_master_aid = comboTest.SelectedValue.ToString();
            string languageCode = language_code;  //zh-TW en-US 
            string if_auto_tracking = "0";
           
            string SQL = " update current_selected_doc  set current_testing_header_code='" + EscapeSqlText(testing_header_code) + 
                         "'  ,current_selected_testing_master_aid=" + testing_master_aid + 
                         " ,current_selected_language_code='" + EscapeSqlText(languageCode) + 
                         "'  ,if_auto_tracking=" + if_auto_tracking + "  where aid=1 "; 

            DBfunc.DB_doCommand(SQL);
        }

        /// <summary>
        /// Writes one line per wave code; Record_Line chooses which recorded line's rows are read
        /// from aid02_test_PartOne, aid02_test_PartTwo and aid01_test, and also the output file
        /// name.
        /// </summary>
        private void DoExportCTSAll(string Record_Line,
                                    string FolderName,
                                    string CreatedFolderName) 
        {
            // wave_code and amplitude_code are read in their sequence order, which fixes the line
            // order and column order of the file.
            string SQL_wave_code = " select * from wave_code order by sequence ";  //QT_duration 
            DataView dv_wave_code = DBfunc.db_getDV(SQL_wave_code); 
             
          
            string SQL_Qduration = " select * from aid02_test_PartOne where record_line=" + Record_Line + " order by sequence "; 
            DataView dv_QDuration = DBfunc.db_getDV(SQL_Qduration); 
             
              
            string SQL_Rduration = " select * from aid02_test_PartTwo where record_line=" + Record_Line + " order by sequence "; 
            DataView dv_Rduration = DBfunc.db_getDV(SQL_Rduration); 


            string SQL_amplitude_code = " select * from amplitude_code order by sequence ";  //lead 01~12
            DataView dv_amplitude_code = DBfunc.db_getDV(SQL_amplitude_code); 

            
            string SQL_mV = " select * from aid01_test where record_line=" + Record_Line + " order by sequence ";  
            DataView dv_mV = DBfunc.db_getDV(SQL_mV);
  

            StringBuilder TestingData = new StringBuilder(); 

            string wave_code = "";
            string amplitude_code = "";


            // Per wave, the line holds the five Part One fields, twelve lead values for each of
            // Q_duration, R_duration and S_duration, then twelve lead values for every amplitude
            // code; nCount counts the commas written so far.
            for (int i = 0; i < dv_wave_code.Count; i++)
            {
                int nCount = 0; 

                wave_code = DBfunc.DBNull_str(dv_wave_code[i]["wave_code"], "");
                // RowFilter narrows the view to the current wave and index 0 reads its first
                // matching row; the filter is replaced on every pass.
                dv_QDuration.RowFilter = " wave_code='" + wave_code + "' ";

                TestingData.Append(DBfunc.DBNull_str(dv_QDuration[0]["wave_code"], ""));
                TestingData.Append(","); nCount++;

                TestingData.Append(DBfunc.DBNull_str(dv_QDuration[0]["PD_ms_input"], ""));
                TestingData.Append(","); nCount++;

                TestingData.Append(DBfunc.DBNull_str(dv_QDuration[0]["PRI_ms_input"], ""));
                TestingData.Append(","); nCount++;

                TestingData.Append(DBfunc.DBNull_str(dv_QDuration[0]["QRSD_ms_input"], ""));
                TestingData.Append(","); nCount++;

                TestingData.Append(DBfunc.DBNull_str(dv_QDuration[0]["QT_ms_input"], ""));
                TestingData.Append(","); nCount++;
                 

                //------------------------------------------------------------------------------------------------ 
                for (int time = 0; time < 3; time++)
                {
                    // time 0, 1 and 2 select Q_duration, R_duration and S_duration in that order,
                    // each adding twelve values.
                    switch (time)
                    {
                        case 0:
                            //Q  
                            dv_Rduration.RowFilter = " wave_code='" + wave_code + "' " + " and duration_code='Q_duration' ";
                            for (int j = 1; j < 13; j++)
                            {
                                // Lead columns are named lead01v to lead09v with a leading zero
                                // and lead10v to lead12v without one.
                                if (j < 10)
                                {
                                    TestingData.Append(DBfunc.DBNull_str(dv_Rduration[0]["lead0" + j.ToString() + "v"], ""));
                                    TestingData.Append(",");
                                    nCount++; 
                                }
                                else
                                {
                                    TestingData.Append(DBfunc.DBNull_str(dv_Rduration[0]["lead" + j.ToString() + "v"], ""));
                                    TestingData.Append(",");
                                    nCount++; 
                                }
                            } 
                            break;
                        case 1:
                            //R 
                            dv_Rduration.RowFilter = " wave_code='" + wave_code + "' " + " and duration_code='R_duration' ";
                            for (int j = 1; j < 13; j++)
                            {
                                if (j < 10)
                                {
                                    TestingData.Append(DBfunc.DBNull_str(dv_Rduration[0]["lead0" + j.ToString() + "v"], ""));
                                    TestingData.Append(",");
                                    nCount++;
                                }
                                else
                                {
                                    TestingData.Append(DBfunc.DBNull_str(dv_Rduration[0]["lead" + j.ToString() + "v"], ""));
                                    TestingData.Append(",");
                                    nCount++; 
                                }
                            }
                            break;
                        case 2:
                            //S 
                            dv_Rduration.RowFilter = " wave_code='" + wave_code + "' " + " and duration_code='S_duration' ";
                            for (int j = 1; j < 13; j++)
                            {
                                if (j < 10)
                                {
                                    TestingData.Append(DBfunc.DBNull_str(dv_Rduration[0]["lead0" + j.ToString() + "v"], ""));
                                    TestingData.Append(",");
                                    nCount++;
                                }
                                else
                                {
                                    TestingData.Append(DBfunc.DBNull_str(dv_Rduration[0]["lead" + j.ToString() + "v"], ""));
                                    TestingData.Append(",");
                                    nCount++; 
                                }
                            }
                            break;
                    }
                } 
                 
                // Each amplitude code contributes the twelve lead values from aid01_test for the
                // current wave.
                for (int j = 0; j < dv_amplitude_code.Count; j++)
                { 
                    amplitude_code = DBfunc.DBNull_str(dv_amplitude_code[j]["amplitude_code"], "");

                    dv_mV.RowFilter = " wave_code='" + wave_code + "' " + " and amplitude_code='" + amplitude_code + "' ";

                    for (int k = 1; k <= 12; k++)
                    {
                        if (k < 10)
                        {
                            TestingData.Append(DBfunc.DBNull_str(dv_mV[0]["lead0" + k.ToString() + "v"], ""));
                            TestingData.Append(",");
                            nCount++; 
                        }
                        else
                        {
                            TestingData.Append(DBfunc.DBNull_str(dv_mV[0]["lead" + k.ToString() + "v"], ""));
                            // Suppresses the comma once 172 commas are written. With eleven
                            // amplitude codes: 41 commas after the durations, 161 after ten codes,
                            // 170 after leads 1 to 9 of the eleventh, leads 10 and 11 bring it to
                            // 172, so lead 12 ends the line without a trailing comma.
                            if (nCount != 172)
                            {
                                TestingData.Append(",");
                                nCount++;  
                            }
                        }
                    } 
                } 
                // Each wave ends with CRLF; WriteLine later adds one more line break after the
                // last wave.
                TestingData.Append("\r\n");
            }

            #region To Save   
       
            string OutputFileName = "";
            if (Record_Line == "0")
            {
               OutputFileName = "CTS_Digital.txt"; 
            }
            else
            {
               OutputFileName = "CTS_Analog_Line"+ Record_Line +".txt";  
            }
                    
            string desFolderPath = FolderName + "\\" + CreatedFolderName;
            string desOutputFilePath = FolderName + "\\" + CreatedFolderName + "\\" + OutputFileName; 

            // Every export method checks for the folder, so whichever runs first creates it and
            // the rest write into it.
            if (!Directory.Exists(desFolderPath))
            {
                Directory.CreateDirectory(desFolderPath);
            }

            // The path constructor of StreamWriter replaces an existing file of the same name.
            StreamWriter sw = new StreamWriter(desOutputFilePath);
            sw.WriteLine(TestingData.ToString());
            sw.Close();
           #endregion 
        }


        /// <summary>
        /// Writes one line per aid03_test row with record_line 0: CSE_code, then the PD, PRI, QRSD
        /// and QT inputs, comma-separated.
        /// </summary>
        private void DoExportCSE(string FolderName,
                                    string CreatedFolderName)
        {
 
            string SQL_CSE = " select * from aid03_test where record_line=0 order by sequence "; 
            DataView dv_CSE_Duration = DBfunc.db_getDV(SQL_CSE); 

             
          StringBuilder TestingData = new StringBuilder();
           
         //-----------------------------------------------------------------------------------------------
         //------------------------------------------------------------------------------------------------ 
         
           for (int i = 0; i < dv_CSE_Duration.Count; i++)
            {

                 TestingData.Append(DBfunc.DBNull_str(dv_CSE_Duration[i]["CSE_code"], "")); 
                      TestingData.Append(",");  
               
                  TestingData.Append(DBfunc.DBNull_str(dv_CSE_Duration[i]["PD_ms_input"], "")); 
                  TestingData.Append(",");  
               
                  TestingData.Append(DBfunc.DBNull_str(dv_CSE_Duration[i]["PRI_ms_input"], "")); 
                  TestingData.Append(",");   
               
                  TestingData.Append(DBfunc.DBNull_str(dv_CSE_Duration[i]["QRSD_ms_input"], "")); 
                  TestingData.Append(",");  
                   
                  TestingData.Append(DBfunc.DBNull_str(dv_CSE_Duration[i]["QT_ms_input"], ""));   
                   TestingData.Append("\r\n");  
            }
    
         #region To Save 
            string OutputFileName = "CSE.txt";
            string desFolderPath = FolderName + "\\" + CreatedFolderName;
            string desOutputFilePath = FolderName + "\\" + CreatedFolderName + "\\" + OutputFileName; 

            if (!Directory.Exists(desFolderPath))
            {
                Directory.CreateDirectory(desFolderPath);
            }

            // Same save pattern as DoExportCTSAll, with the fixed name CSE.txt.
            StreamWriter sw = new StreamWriter(desOutputFilePath);
            sw.WriteLine(TestingData.ToString());
            sw.Close();
           #endregion 
        }


        /// <summary>
        /// Writes every aid04_test row as CSE_code, noise_code, record_line, then the PD, QRSD and
        /// QT inputs; unlike DoExportCSE it has no PRI field and no record_line filter.
        /// </summary>
        private void DoExportCSENoise(string FolderName,
                                        string CreatedFolderName)
        {
 
            string SQL_CSE_Noise = " select * from aid04_test order by sequence "; 
            DataView dv_CSE_Noise_Duration = DBfunc.db_getDV(SQL_CSE_Noise); 

             
          StringBuilder TestingData = new StringBuilder();
           
         //-----------------------------------------------------------------------------------------------
         //------------------------------------------------------------------------------------------------ 
         
           for (int i = 0; i < dv_CSE_Noise_Duration.Count; i++)
            {

                 TestingData.Append(DBfunc.DBNull_str(dv_CSE_Noise_Duration[i]["CSE_code"], ""));
                 TestingData.Append(",");  
                 
                 TestingData.Append(DBfunc.DBNull_str(dv_CSE_Noise_Duration[i]["noise_code"], "")); 
                 TestingData.Append(",");  
                  
                 TestingData.Append(DBfunc.DBNull_str(dv_CSE_Noise_Duration[i]["record_line"], "")); 
                 TestingData.Append(",");  
                  
                 TestingData.Append(DBfunc.DBNull_str(dv_CSE_Noise_Duration[i]["PD_ms_input"], "")); 
                 TestingData.Append(",");  
               
                 TestingData.Append(DBfunc.DBNull_str(dv_CSE_Noise_Duration[i]["QRSD_ms_input"], "")); 
                 TestingData.Append(",");  
                   
                 TestingData.Append(DBfunc.DBNull_str(dv_CSE_Noise_Duration[i]["QT_ms_input"], ""));   
                 
                TestingData.Append("\r\n");  
            }
    
         #region To Save 
            string OutputFileName = "CSE_Noise.txt";
            string desFolderPath = FolderName + "\\" + CreatedFolderName;
            string desOutputFilePath = FolderName + "\\" + CreatedFolderName + "\\" + OutputFileName; 

            if (!Directory.Exists(desFolderPath))
            {
                Directory.CreateDirectory(desFolderPath);
            }

            // Written as CSE_Noise.txt next to the other export files.
            StreamWriter sw = new StreamWriter(desOutputFilePath);
            sw.WriteLine(TestingData.ToString());
            sw.Close();
           #endregion 
        }
         
        /// <summary>
        /// Re-applies the visibility check used in onFormLoad, then refuses to continue unless both
        /// table names in CTS_CSE_HoldingCurrentSelectedValue hold their original values aid01_test
        /// and aid02_test_PartTwo.
        /// </summary>
        private void btn_build_standard_data_for_ejet_developer_only_Click(object sender, EventArgs e)
        {
            btn_build_standard_data_for_ejet_developer_only.Visible = general.eJet_ingore_security(); 
            if (CTS_CSE_HoldingCurrentSelectedValue.test01_TableName != "aid01_test")
            {
                MessageBox.Show("Please Switch Column-Row back to the original setting");
                return;
            }

            if (CTS_CSE_HoldingCurrentSelectedValue.test02_TableName != "aid02_test_PartTwo")
            {
                MessageBox.Show("Please Switch Column-Row back to the original setting");
                return;
            }

            // Shown modally at a fixed screen position; Close runs after ShowDialog returns.
            ejet_form_Interior_TestOnly f = new ejet_form_Interior_TestOnly(); 
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new Point(100, 40);
            f.ShowDialog(); 
            f.Close(); 
        } 

        /// <summary>
        /// Keeps the container 24 px narrower and 6 px shorter than the client area and
        /// right-aligns Save, Clear and Compare from its right edge with 6 px gaps. At the designed
        /// 1125 by 719 client size: container 1101 by 713, rightx = 12 + 1101 - 20 = 1093, so Save
        /// sits at x 1018, Clear at 937 and Compare at 856.
        /// </summary>
        private void RecalcLayout()
        {
            panelContainer.Size = new Size(ClientSize.Width - 24, ClientSize.Height - 6);

            int rightx = panelContainer.Location.X + panelContainer.Size.Width - 20;
            btnSave.Location = new Point(rightx - btnSave.Size.Width, btnSave.Location.Y);
            btnClear.Location = new Point(rightx - btnSave.Size.Width - btnClear.Size.Width - 6, btnClear.Location.Y);
            btnCompare.Location = new Point(rightx - btnSave.Size.Width - btnClear.Size.Width - btnCompare.Size.Width - 12, btnCompare.Location.Y);
        }
         

        /// <summary>
        /// Demo mode never checks the login.
        /// </summary>
        private void onServerKeepAliveTimer(object sender, EventArgs e)
        {
            if (Program.IsRunDemo)
            {
                return;
            }

            // The timer is stopped before the modal login dialog so further ticks cannot run while
            // it is open; cancelling the dialog closes the main form, and a successful login
            // restarts the timer.
            if (!ServerLoginForm.Login())
            {
                serverKeepAliveTimer.Stop();

                ServerLoginForm loginForm = new ServerLoginForm(true);
                loginForm.ShowDialog();

                if (loginForm.DialogResult != DialogResult.OK)
                {
                    Close();
                    return;
                }

                serverKeepAliveTimer.Start();
            }
        }

        /// <summary>
        /// Only page 0 is read because onTestSelectedIndexChanged leaves a single page in tabMain.
        /// </summary>
        private void onPanelDataVisibleChanged()
        {
            btnImportTestData.Visible = btnExportTestingData.Visible = btnCompare.Visible = btnClear.Visible = btnSave.Visible =
                (tabMain.TabPages[0].Controls[0] as IPageControl).IsDataVisible;
        }
        /// <summary>
        /// Reads the four page fields rather than tabMain.TabPages, since only one page sits in the
        /// tab control at a time but every page may hold data.
        /// </summary>
        private void onDataGridViewValueChanged()
        {
            TabPage[] tabPages = new TabPage[] { tabPage1, tabPage2, tabPage3, tabPage4 };

            bool empty = true;
            for (int i = 0; i < tabPages.Length; i++)
            {
                if (tabPages[i] != null)
                {
                    IPageControl p = (tabPages[i].Controls[0] as IPageControl);
                    if (p != null)
                    {
                        if (!p.IsDataEmpty)
                        {
                            empty = false;
                            break;
                        }
                    }
                }
            }

            // Export and Save turn on when any page has data; Compare and Clear follow only the
            // selected page.
            btnExportTestingData.Enabled = btnSave.Enabled = !empty;
            btnCompare.Enabled = btnClear.Enabled =
                !(tabMain.SelectedTab.Controls[0] as IPageControl).IsDataEmpty;
        }
 
        /// <summary>
        /// Fills and restores the combos before enabling timer1 and laying out the buttons for the
        /// current size.
        /// </summary>
        private void onFormLoad(object sender, EventArgs e)
        { 
            UpdateMode();
            timer1.Enabled = true; 
            btn_build_standard_data_for_ejet_developer_only.Visible = general.eJet_ingore_security(); 
            RecalcLayout();
        } 

        private void onSizeChanged(object sender, EventArgs e)
        {
            RecalcLayout();
        }

        /// <summary>
        /// Persists the selection first, then clears the global security code and stops the HTTP
        /// server started in the constructor.
        /// </summary>
        private void onFormClosing(object sender, FormClosingEventArgs e)
        { 
            SaveCurrentSelectedDocument();
            timer1.Enabled = false; 
            CTS_CSE_HoldingCurrentSelectedValue.webServiceGlobalSecurityCode = ""; 
            srvr.Stop(); 
        }

        /// <summary>
        /// Opens the import dialog modally at a fixed position.
        /// </summary>
        private void onImportTestDataClick(object sender, EventArgs e)
        { 
            ejet_form_DataImport f = new ejet_form_DataImport();
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new Point(100, 40);
            f.ShowDialog();
            f.Close();
        }
         

        /// <summary>
        /// Nothing is written if the folder dialog is cancelled. The new subfolder name is a fixed
        /// prefix plus the current time as fourteen digits from year to second, so each backup gets
        /// its own folder.
        /// </summary>
        private void onExportTestingDataClick(object sender, EventArgs e)
        {
            DialogResult dr = this.folderBrowserDialogExport.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string FolderName = folderBrowserDialogExport.SelectedPath; 
                string CreatedFolderName = "NorteVel-Backup" + DateTime.Now.ToString("yyyyMMddHHmmss");
               
                DoExportCSE(FolderName, CreatedFolderName);
               
          
                // i runs 0 to 5 inclusive: one digital file and five analog line files.
                for (int i = 0; i <= 5; i++)
                { 
                    DoExportCTSAll(i.ToString(), FolderName, CreatedFolderName); 
                } 
           
                 DoExportCSENoise(FolderName, CreatedFolderName); 
               
                MessageBox.Show("Data has been exported!");
            }
        }

        /// <summary>
        /// Compares the displayed text, not the code, so the NeedTestCAL50000 rule depends on the
        /// exact standard name shown in the combo.
        /// </summary>
        private void onStandardSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboStandard.Text == "YY0782-2010(IEC60601-2-51)")
            {
                CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 = false;  //YY doc does not need to test 50000 bpm
            }
            else
            {
                CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000 = true;
            }  

            // Marks the flags named for the 01 and 02 page controls with "1" so they reload for
            // the new standard, then rebuilds the test list for it.
            CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag = "1";
            CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "1";
            UpdateTestCombo(); 
        }

        private void onTestSelectedIndexChanged(object sender, EventArgs e)
        {
           // Returns early when the test combo is empty or unbound, which UpdateTestCombo leaves
           // behind for a standard with no tests.
           if (this.comboTest.SelectedValue == null)
           {
               return;
           }

           string nSelectedValue = this.comboTest.SelectedValue.ToString();

           string ssql = " select * from testing_master where aid=" + nSelectedValue + " and language_code='" +
                EscapeSqlText(language_code) + "' ";
           DataView testmasterdv = DBfunc.db_getDV(ssql);

          // form_type stays "0" when the test is not found, which matches no case below; demo mode
          // always forces "2".
          string form_type = "0";
          if (testmasterdv.Count > 0)
          {
              form_type = DBfunc.DBNull_str(testmasterdv[0]["windows_form_type_aid"], "");
          } 
          if (Program.IsRunDemo)
          {
              form_type = "2";
          }

           // All four pages are removed first so the switch can add exactly one, which then sits
           // at index 0.
           tabMain.TabPages.Remove(tabPage1);
           tabMain.TabPages.Remove(tabPage2);
           tabMain.TabPages.Remove(tabPage3);
           tabMain.TabPages.Remove(tabPage4);
              
           // The trial warning starts hidden; cases 1, 3 and 4 show it when if_trial_version is
           // true, while case 2 keeps it hidden.
           lbl_trial_warning.Visible = false; 

            switch (form_type)
            { 
                // 01 document Amplitude testing, control: ejet_uu_aid_01_ctrl   
                case "1": 
                    {
                        tabMain.TabPages.Add(tabPage1);
                      
                        if (CTS_CSE_HoldingCurrentSelectedValue.if_trial_version == true)
                        {
                            lbl_trial_warning.Visible = true;    
                        } 
                    } 
                    break;
                  // 02 document CTS  , control: ejet_uu_aid_02_ctrl   
                  case "2": 
                    { 
                            lbl_trial_warning.Visible = false;    
                            tabMain.TabPages.Add(tabPage2);
                    } 
                    break; 
                  // 03 document,  control: ejet_uu_aid_03_ctrl    
                  case "3": 
                    {
                        tabMain.TabPages.Add(tabPage3);

                        if (CTS_CSE_HoldingCurrentSelectedValue.if_trial_version == true)
                        {
                            lbl_trial_warning.Visible = true;
                        } 
                    }
                    break; 
                  // 04 document CSE Noise Test  , control: ejet_uu_aid_04_ctrl   
                  case "4": 
                    {
                        tabMain.TabPages.Add(tabPage4);
                               
                        if (CTS_CSE_HoldingCurrentSelectedValue.if_trial_version == true)
                        { 
                            lbl_trial_warning.Visible = true;
                        } 
                    } 
                    break;
            }


            // Cleared first so it stays empty when the selected value is not numeric; otherwise it
            // becomes the standard's display name, a space and the test's display name.
            CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = "";
            if (general.IsNumeric(nSelectedValue))
            {
                // Renames the single remaining tab after the selected test.
                tabMain.TabPages[0].Text = this.comboTest.Text.ToString();
                string current_testing_header_name = 
                    this.comboStandard.GetItemText(this.comboStandard.SelectedItem); 
                string current_testing_master_name = 
                    this.comboTest.GetItemText(this.comboTest.SelectedItem); 
                 
                CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = 
                    current_testing_header_name + " " + current_testing_master_name;
            }

            // Same visibility and enabled rules as onPanelDataVisibleChanged and
            // onDataGridViewValueChanged, reapplied because a different page is now shown.
            btnImportTestData.Visible = btnExportTestingData.Visible = btnCompare.Visible = btnClear.Visible = 
                btnSave.Visible = (tabMain.TabPages[0].Controls[0] as IPageControl).IsDataVisible;
               
            btnCompare.Enabled = btnClear.Enabled = !(tabMain.SelectedTab.Controls[0] as IPageControl).IsDataEmpty;
        }

        /// <summary>
        /// Compare, Clear and Save each forward to the IPageControl of the selected tab, which does
        /// the actual work.
        /// </summary>
        private void onCompareClick(object sender, EventArgs e)
        { 
            (tabMain.SelectedTab.Controls[0] as IPageControl).onCompare(); 
        }

        private void onClearClick(object sender, EventArgs e)
        { 
            (tabMain.SelectedTab.Controls[0] as IPageControl).onClear(); 
        }
  
        private void onSaveClick(object sender, EventArgs e)
        {
            (tabMain.SelectedTab.Controls[0] as IPageControl).onSave();
        }
    }
}
