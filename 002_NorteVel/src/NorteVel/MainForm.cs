/*
 * Hosts the main window of a test-data tool. At start-up it points the database helper at its
 * store, starts a local HTTP server when a port probe succeeds, and wires each tab's page control
 * to the form's handlers. On load, two dropdowns are filled from testing_header and testing_master
 * for the current language, and the last chosen pair is restored from row aid=1 of
 * current_selected_doc, which is written back on close. Choosing a test shows at most one of four
 * tab pages, and Save, Clear and Compare go to that page through IPageControl. A three-minute
 * timer re-checks the server login, a background thread looks for updates, and an export writes
 * comma-separated text files into a timestamped folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net;

using evteRio;

using Win32Ex;
using FormControlEx;

namespace NorteVel
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Backing field for Instance; it stays null until the first access.
		/// </summary>
		static MainForm mainForm;
		
		/// <summary>
		/// Creates the form on first access and returns that same object on every later access.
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

		/// <summary>
		/// Command ids given to the inserted system-menu items; WndProc matches WParam of
		/// WM_SYSCOMMAND against these same values, so both places must change together.
		/// </summary>
		const int	SYSMENU_LICENSE_ID		= 4;
		const int	SYSMENU_ABOUT_ID		= 5;

		/// <summary>
		/// Win32 message and menu-flag values passed straight to the native menu calls.
		/// </summary>
		const int	WM_SYSCOMMAND			= 0x0112;
		const int	MF_SEPARATOR			= 0x0800;
		const int	MF_BYPOSITION			= 0x0400;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox group_testing_header_select;
		private System.Windows.Forms.ComboBox comboStandard;
		private System.Windows.Forms.ComboBox comboTest;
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
		private System.Windows.Forms.Button btnImportTestData;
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
		/// Read once when the form is built; every testing_header and testing_master query filters
		/// on it.
		/// </summary>
		string		language_code			= general.get_current_language_code_for_db();

		/// <summary>
		/// Drives onServerKeepAliveTimer; it is a WinForms timer, so its ticks run on the UI
		/// thread.
		/// </summary>
		System.Windows.Forms.Timer		serverKeepAliveTimer	= new System.Windows.Forms.Timer();

		public delegate void EnableServerKeepAliveCallback(bool enable);
		/// <summary>
		/// Started in the constructor and stopped in onFormClosing.
		/// </summary>
		HttpServer srvr = new HttpServer(5);

		/// <summary>
		/// The database location and type are set first, because the first queries run when the
		/// form loads. The port probe only gates the start.
		/// </summary>
		public MainForm()
		{
			DBfunc.connectionString = general.db_location();
			DBfunc.DBType = general.db_type();
			// Only the sign of the probe result is used: a positive value starts the server,
			// anything else shows the warning. The server itself listens on general.http_port().
			int	serverPort = Convert.ToInt32(general.GetOpenPort(9084,10085));
            if ( (serverPort ) > 0)
			{
				srvr.Start(general.http_port());
			}
			else
			{
				MessageBox.Show("We could not find any open ports for reporting server from port 9084 to 10085!! reporting server  can not start!! Please check your system firewall!!");
			}
			// The controls must exist before the timer, system menu and tab-page wiring below use
			// them.
			InitializeComponent();

			FormControlEx.ControlEx.UpdateFormIcon(this);

			serverKeepAliveTimer.Tick		+= new EventHandler(onServerKeepAliveTimer);
			serverKeepAliveTimer.Interval	= 3 * 60 * 1000;	// 3 mins
			// Arms the keep-alive right away, so the first login check comes three minutes after
			// construction.
			EnableServerKeepAlive(true);

			// Reading this.Handle inside InitSystemMenu creates the window handle here, before the
			// form is shown.
			InitSystemMenu();
			// Runs while all four tab pages are still in tabMain, before
			// onTestSelectedIndexChanged removes any of them, so every page control gets both
			// handlers once. Each page's Controls[0] must implement IPageControl.
			for (int i=0; i<tabMain.TabCount; i++)
			{
				(tabMain.TabPages[i].Controls[0] as IPageControl).DataVisibleChanged +=
					new DataVisibleChangedHandler(onPanelDataVisibleChanged);
				(tabMain.TabPages[i].Controls[0] as IPageControl).DataGridViewValueChanged +=
					new DataGridViewValueChangedHandler(onDataGridViewValueChanged);
			}

			// Sets the process-wide protocol for outgoing HTTPS calls made through
			// ServicePointManager.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
		}

		/// <summary>
		/// Order matters: the test list is built for the standard just selected, and the saved
		/// selection can only be restored once both lists hold their rows.
		/// </summary>
		public void UpdateMode()
		{
			InitStandardCombo();
			UpdateTestCombo();

			InitDefaultDocument();
		}

		/// <summary>
		/// Starting or stopping this timer is the only effect; onServerKeepAliveTimer also stops
		/// and restarts it around the login dialog.
		/// </summary>
		public void EnableServerKeepAlive(bool enable)
		{
			if (enable)
			{
				serverKeepAliveTimer.Start();
			}
			else
			{
				serverKeepAliveTimer.Stop();
			}
		}

		string ToolVersion { get { return Program.AssemblyFileVersion; } }

		/// <summary>
		/// Designer layout: a header group docked at the top and a panel that fills the rest with
		/// the tab control. Each tab page holds exactly one page control, which the rest of the
		/// class reaches as Controls[0].
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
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
			this.lbl_trial_warning.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
		/// Doubles each single quote so that a value can sit inside a quoted SQL literal, for
		/// example a'b becomes a''b. Null is returned as null.
		/// </summary>
		static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Returns an empty string when the list has no items or nothing is selected; otherwise it
		/// returns the bound Id column as text.
		/// </summary>
		public string SelectedStandardCode
		{
			get
			{
				if( comboStandard.Items.Count <= 0 ){
					return "";
				}
				if(	comboStandard.SelectedValue==null )
				{
					return "";
				}
				return comboStandard.SelectedValue.ToString();
			}
		}

		/// <summary>
		/// Casts the bound Id, which is an int column in UpdateTestCombo. It needs a selected test,
		/// because a null value cannot be unboxed.
		/// </summary>
		public int SelectedTestCode
		{
			get
			{
				return (int)comboTest.SelectedValue;
			}
		}

		/// <summary>
		/// Asks the page control on the visible tab, so the answer changes whenever
		/// onTestSelectedIndexChanged swaps the page.
		/// </summary>
		public bool IsDigitalSelected
		{
			get
			{
				return (tabMain.SelectedTab.Controls[0] as IPageControl).IsDigitalSelected;
			}
		}

		public bool IsExcluded
		{
			get
			{
				return (tabMain.SelectedTab.Controls[0] as IPageControl).IsExcluded;
			}
		}

		/// <summary>
		/// Forwards the column index unchanged to the visible page control.
		/// </summary>
		public bool IsExcludedColIdx(int colIdx)
		{
			return (tabMain.SelectedTab.Controls[0] as IPageControl).IsExcludedColIdx(colIdx);
		}

		/// <summary>
		/// The base handler runs first so that the default system commands keep working. After
		/// that, only the two custom ids open a modal dialog.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);

			if (m.Msg == WM_SYSCOMMAND)
			{
				switch (m.WParam.ToInt32())
				{
					case SYSMENU_LICENSE_ID:
						{
							MivoZa.LicenseForm form = new MivoZa.LicenseForm();
							form.ShowDialog();
							break;
						}
					case SYSMENU_ABOUT_ID:
						{
							MivoZa.AboutBox box = new MivoZa.AboutBox();
							box.ShowDialog();
							break;
						}
				}
			}
		}

		/// <summary>
		/// Adds a separator, then the Account Info and About items, to the window's system menu at
		/// positions 5, 6 and 7. Their ids are the ones WndProc tests.
		/// </summary>
		void InitSystemMenu()
		{
			IntPtr sysMenu = WindowAPI.GetSystemMenu(this.Handle, false);
			WindowAPI.CreatePopupMenu();

			MenuItem  sysSubMenu = new MenuItem("Help");

			int pos = 5;
			WindowAPI.InsertMenu(sysMenu, pos++, MF_SEPARATOR | MF_BYPOSITION, 0, string.Empty);  // <-- Add a menu seperator
			WindowAPI.InsertMenu(sysMenu, pos++, MF_BYPOSITION, SYSMENU_LICENSE_ID, "Account Info");
			WindowAPI.InsertMenu(sysMenu, pos++, MF_BYPOSITION, SYSMENU_ABOUT_ID, "About…");
		}

		/// <summary>
		/// Reads the single stored selection row; when the row is missing, the lists keep the first
		/// entries chosen while they were built.
		/// </summary>
		void InitDefaultDocument()
		{
			string sql = " select * from current_selected_doc where aid=1 ";
			DataView dv_setDocument = DBfunc.db_getDV(sql);

			if (dv_setDocument.Count > 0)
			{
				// Setting the standard fires onStandardSelectedIndexChanged when the index
				// changes, which rebuilds the test list for that standard before the stored test
				// is applied below.
				comboStandard.SelectedValue = DBfunc.DBNull_str(dv_setDocument[0]["current_testing_header_code"], "");
				// A stored code that is not in the list leaves SelectedValue null, so the first
				// standard is used instead.
				if (comboStandard.SelectedValue == null)
				{
					comboStandard.SelectedIndex = 0;
				}
				// A null test id becomes "0"; if no test has that id, SelectedValue stays null and
				// the first test is chosen.
				comboTest.SelectedValue = Convert.ToInt32(DBfunc.DBNull_str(dv_setDocument[0]["current_selected_testing_master_aid"], "0"));
				if (comboTest.SelectedValue == null)
				{
					comboTest.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Builds a two-column table of display names and codes, ordered by the sequence column,
		/// and binds it to the standard list.
		/// </summary>
		void InitStandardCombo()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(new DataColumn("Display", typeof(string)));
			dataTable.Columns.Add(new DataColumn("Id", typeof(string)));
			// The table is bound while still empty; the rows added below show up through the
			// binding.
			comboStandard.DataSource = dataTable;
			comboStandard.DisplayMember = "Display";
			comboStandard.ValueMember = "Id";

			string sql = " select *  from testing_header " +
						 " where language_code='" + EscapeSql(language_code) + "' order by sequence ";

			DataView dv_testing_header = DBfunc.db_getDV(sql);

			// In demo mode only headers whose code is in arrTestingHeaderCode are kept, and x
			// tracks the next free row because skipped headers leave no row.
			if (Program.IsRunDemo)
			{
				string[] arrTestingHeaderCode = { "IEC 60601-2-25" };
				int x = 0;
				for (int i = 0; i < dv_testing_header.Count; i++)
				{
					string strTestingHeaderCode = DBfunc.DBNull_str(dv_testing_header[i]["testing_header_code"], "");

					if ( Array.IndexOf(arrTestingHeaderCode, strTestingHeaderCode) != -1)
					{
						dataTable.Rows.Add(dataTable.NewRow());
						dataTable.Rows[x][0] = DBfunc.DBNull_str(dv_testing_header[i]["testing_header_name"], "");
						dataTable.Rows[x][1] = strTestingHeaderCode;
						x++;
					}
				}
			}
			else
			{
				for (int i = 0; i < dv_testing_header.Count; i++)
				{
					dataTable.Rows.Add(dataTable.NewRow());
					dataTable.Rows[i][0] = DBfunc.DBNull_str(dv_testing_header[i]["testing_header_name"], "");
					dataTable.Rows[i][1] = DBfunc.DBNull_str(dv_testing_header[i]["testing_header_code"], "");
				}
			}
			// The count tested here is that of the query result, not the rows kept, so in demo
			// mode it can be non-zero even when no row was added.
			if (dv_testing_header.Count > 0)
			{
				comboStandard.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Lists the tests of the selected standard in the current language, with
		/// testing_master.aid as the int value.
		/// </summary>
		void UpdateTestCombo()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(new DataColumn("Display", typeof(string)));
			dataTable.Columns.Add(new DataColumn("Id", typeof(int)));
			string standardCode = SelectedStandardCode;

			string sql = " select *  from testing_master " +
						 " where testing_header_code='" + EscapeSql(standardCode) + "' and language_code='" + EscapeSql(language_code) + "'" +
						 " order by sequence ";
			DataView dv_testing_master = DBfunc.db_getDV(sql);

			// Demo mode keeps only tests whose aid is listed in arrTestingMasterAid; x indexes the
			// rows actually added.
			if (Program.IsRunDemo)
			{
				int[] arrTestingMasterAid = { 2 };
				int x = 0;
				for (int i = 0; i < dv_testing_master.Count; i++)
				{
					int intTestingMasterCode = Convert.ToInt32(DBfunc.DBNull_str(dv_testing_master[i]["aid"], "0"));

					if (Array.IndexOf(arrTestingMasterAid, intTestingMasterCode) != -1)
					{
						dataTable.Rows.Add(dataTable.NewRow());
						dataTable.Rows[x][0] = DBfunc.DBNull_str(dv_testing_master[i]["testing_name"], "");
						dataTable.Rows[x][1] = intTestingMasterCode;
						x++;
					}

				}
			}
			else
			{
				for (int i = 0; i < dv_testing_master.Count; i++)
				{
					dataTable.Rows.Add(dataTable.NewRow());
					dataTable.Rows[i][0] = DBfunc.DBNull_str(dv_testing_master[i]["testing_name"], "");
					dataTable.Rows[i][1] = Convert.ToInt32(DBfunc.DBNull_str(dv_testing_master[i]["aid"], "0"));
				}
			}
			// The test list is bound only when tests exist, once it holds its rows, so that the
			// first test is selected with its value. Otherwise it is unbound and emptied below, so
			// SelectedValue becomes null.
			if (dv_testing_master.Count > 0)
			{
				comboTest.DisplayMember = "Display";
				comboTest.ValueMember = "Id";
				comboTest.DataSource = dataTable;
				comboTest.SelectedIndex = 0;
			}
			else
			{
				comboTest.DataSource = null;
				comboTest.SelectedIndex = -1;
				comboTest.Items.Clear();
			}
		}

		/// <summary>
		/// Writes the pair read back by InitDefaultDocument into row aid=1; the language is stored
		/// too, and if_auto_tracking is always written as 0.
		/// </summary>
		void SaveCurrentSelectedDocument()
		{
			// Nothing is stored unless both lists have a selection.
			if (comboStandard.SelectedValue == null || comboTest.SelectedValue == null)
			{
				return;
			}
			string standardCode = comboStandard.SelectedValue.ToString();
			string testMasterCode = comboTest.SelectedValue.ToString();
			string languagecode = language_code;
			string if_auto_tracking = "0";

			// The test id goes in unquoted because it is the int from the Id column; the two text
			// values are escaped.
			string sql = " update current_selected_doc " +
						 " set current_testing_header_code='" + EscapeSql(standardCode) + "' " +
						 " ,current_selected_testing_master_aid=" + testMasterCode + " " +
						 " ,current_selected_language_code='" + EscapeSql(languagecode) + "' " +
						 " ,if_auto_tracking=" + if_auto_tracking + " " +
						 " where aid=1 ";

			DBfunc.DB_doCommand(sql);
		}

		/// <summary>
		/// Writes one line per wave code for one record line. Each line holds five interval fields,
		/// then the twelve leads for the Q, R and S durations, then the twelve leads of every
		/// amplitude code, all comma-separated.
		/// </summary>
		private void DoExportCTSAll(String Record_Line, string FolderName, string CreatedFolderName)
		{
			DataView dv_wavecode = DBfunc.db_getDV(" select * from wave_code order by sequence ");
			DataView dv_testPartone = DBfunc.db_getDV(" select * from aid02_test_PartOne where record_line="+ Record_Line + " order by sequence ");
			DataView dv_testParttwo = DBfunc.db_getDV(" select * from aid02_test_PartTwo where record_line="+ Record_Line + " order by sequence ");

			DataView dv_amplitudecode = DBfunc.db_getDV(" select * from amplitude_code order by sequence ");
			DataView dv_test = DBfunc.db_getDV(" select * from aid01_test where record_line="+ Record_Line +  " order by sequence ");

			StringBuilder sb = new StringBuilder();

			string PreWaveCode = "";
			string PreAmplitudeCode = "";

			// Every wave code needs at least one matching row in each filtered view, because only
			// row [0] of each filter is read.
			for (int j = 0; j < dv_wavecode.Count; j++)
			{
				
				int i = 0;
				PreWaveCode = DBfunc.DBNull_str(dv_wavecode[j]["wave_code"], "");
					
				// The filter is applied to the in-memory view, so no new query runs per wave.
				dv_testPartone.RowFilter = " wave_code='" + PreWaveCode + "' ";

				sb.Append(DBfunc.DBNull_str(dv_testPartone[0]["wave_code"], ""));
				sb.Append(",");
				i = i + 1;

				sb.Append(DBfunc.DBNull_str(dv_testPartone[0]["PD_ms_input"], ""));
				sb.Append(",");
				i = i + 1;

				sb.Append(DBfunc.DBNull_str(dv_testPartone[0]["PRI_ms_input"], ""));
				sb.Append(",");
				i = i + 1;

				sb.Append(DBfunc.DBNull_str(dv_testPartone[0]["QRSD_ms_input"], ""));
				sb.Append(",");
				i = i + 1;

				sb.Append(DBfunc.DBNull_str(dv_testPartone[0]["QT_ms_input"], ""));
				sb.Append(",");
				i = i + 1;

				// m from 0 to 2 picks the Q, R and S duration rows in that order, which fixes the
				// column order in the file.
				for (int m=0;m<3;m++)
				{
					if (m==0)
					{
						dv_testParttwo.RowFilter = " wave_code='" + PreWaveCode + "' and duration_code='Q_duration' ";
					}
					if (m==1)
					{
						dv_testParttwo.RowFilter = " wave_code='" + PreWaveCode + "' and duration_code='R_duration' ";
					}
					if (m==2)
					{
						dv_testParttwo.RowFilter = " wave_code='" + PreWaveCode + "' and duration_code='S_duration' ";
					}

					// Lead columns are named with two digits, so k of 1 to 9 gets a leading zero:
					// lead01v up to lead09v, then lead10v to lead12v.
					for (int k = 1; k < 13; k++)
					{
						if (k < 10)
						{
							sb.Append(DBfunc.DBNull_str(dv_testParttwo[0]["lead0" + k.ToString() + "v"], ""));
							sb.Append(",");
							i = i + 1;
						}
						else
						{
							sb.Append(DBfunc.DBNull_str(dv_testParttwo[0]["lead" + k.ToString() + "v"], ""));
							sb.Append(",");
							i = i + 1;
						}
					}
				}

				// One block of twelve leads per amplitude code, in sequence order; the counter i
				// keeps counting the commas written since the start of the line.
				for (int x = 0; x < dv_amplitudecode.Count; x++)
				{
					PreAmplitudeCode = DBfunc.DBNull_str(dv_amplitudecode[x]["amplitude_code"], "");

					dv_test.RowFilter = " wave_code='" + PreWaveCode + "' and amplitude_code='" + PreAmplitudeCode + "' ";

					for (int k = 1; k <= 12; k++)
					{
						if (k < 10)
						{
							sb.Append(DBfunc.DBNull_str(dv_test[0]["lead0" + k.ToString() + "v"], ""));
							sb.Append(",");
							i = i + 1;
						}
						else
						{
							sb.Append(DBfunc.DBNull_str(dv_test[0]["lead" + k.ToString() + "v"], ""));

							// After the five fields (i=5) and the 36 duration leads (i=41), i
							// equals 172 only at lead 12 of the eleventh amplitude block (41 +
							// 10*12 + 11), so that value alone gets no trailing comma.
							if ( i != 172)
							{
								sb.Append(",");
								i = i + 1;
							}
						}
					}
				}

				// Ends the wave's line; WriteLine below adds one more line break after the last
				// one.
				sb.Append("\r\n");
			}

			string saveFileName = "";

			if (Record_Line == "0") 
			{
				saveFileName = "CTS_Digital" + ".txt";  
			}
			else 
			{
				saveFileName = "CTS_Analog_Line" + Record_Line + ".txt";
			}

			string folder = FolderName + "\\" + CreatedFolderName ;
			string path = FolderName + "\\" + CreatedFolderName + "\\" + saveFileName;

			// determine whether the directory exists
			if (!Directory.Exists(folder))
			{
				Directory.CreateDirectory(folder);
			}

			// A StreamWriter built from a path overwrites any existing file of that name.
			StreamWriter sw = new StreamWriter(path);
			sw.WriteLine(sb.ToString());
			sw.Close();
		}

		private void DoExportCSE(string FolderName, string CreatedFolderName)
		{
			DataView dv_CSE = DBfunc.db_getDV(" select * from aid03_test where record_line=0 order by sequence ");

			StringBuilder sb = new StringBuilder();

			// Each row ends with a line break instead of a comma, so no comma trails the last
			// field.
			for (int x = 0; x < dv_CSE.Count; x++)
			{
				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["CSE_code"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["PD_ms_input"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["PRI_ms_input"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["QRSD_ms_input"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["QT_ms_input"], ""));
				sb.Append("\r\n");

			}

			string folder = FolderName + "\\" + CreatedFolderName;
			string path = FolderName + "\\" + CreatedFolderName + "\\CSE.txt";


			// determine whether the directory exists
			if (!Directory.Exists(folder))
			{
				Directory.CreateDirectory(folder);
			}

			StreamWriter sw = new StreamWriter(path);
			sw.WriteLine(sb.ToString());
			sw.Close();
		}


		/// <summary>
		/// Same file layout as DoExportCSE, but it covers every record line and also writes
		/// noise_code and record_line, to CSE_Noise.txt.
		/// </summary>
		private void DoExportCSENoise(string FolderName, string CreatedFolderName)
		{
			// Unlike DoExportCSE, the query has no record_line filter.
			DataView dv_CSE = DBfunc.db_getDV(" select * from aid04_test order by sequence ");

			StringBuilder sb = new StringBuilder();

			for (int x = 0; x < dv_CSE.Count; x++)
			{
				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["CSE_code"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["noise_code"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["record_line"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["PD_ms_input"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["QRSD_ms_input"], ""));
				sb.Append(",");

				sb.Append(DBfunc.DBNull_str(dv_CSE[x]["QT_ms_input"], ""));
				sb.Append("\r\n");

			}

			string folder = FolderName + "\\" + CreatedFolderName;
			string path = FolderName + "\\" + CreatedFolderName + "\\CSE_Noise.txt";


			// determine whether the directory exists
			if (!Directory.Exists(folder))
			{
				Directory.CreateDirectory(folder);
			}

			StreamWriter sw = new StreamWriter(path);
			sw.WriteLine(sb.ToString());
			sw.Close();
		}

		/// <summary>
		/// Visibility is worked out again on every click, so the button can hide itself once
		/// general.eJet_ingore_security() returns false.
		/// </summary>
		private void btn_build_standard_data_for_ejet_developer_only_Click(object sender, EventArgs e)
		{
			btn_build_standard_data_for_ejet_developer_only.Visible		= general.eJet_ingore_security();

			// Both table names must hold their original values before the dialog opens; otherwise
			// a message is shown and nothing else happens.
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

			ejet_form_Interior_TestOnly testChildFrmObj = new ejet_form_Interior_TestOnly();
			testChildFrmObj.StartPosition	= FormStartPosition.Manual;				// Without this, the window might be hidden behind the current one
			testChildFrmObj.Location		= new Point(100, 40);
			testChildFrmObj.ShowDialog();
			testChildFrmObj.Close();
		}

		/// <summary>
		/// Keeps the container at client size less fixed margins and lines up Save, Clear and
		/// Compare from the right edge. With a client width of 1125, the panel is 1101 wide and
		/// panelRight is 12+1101-20=1093, so Save sits at 1018, Clear at 937 and Compare at 856.
		/// </summary>
		void RecalcLayout()
		{
			panelContainer.Size				= new Size(this.ClientSize.Width - 24, this.ClientSize.Height - 6);
			int panelRight					= (panelContainer.Location.X + panelContainer.Size.Width) - 20;

			btnSave.Location				= new Point(panelRight - btnSave.Size.Width, btnSave.Location.Y);
			btnClear.Location				= new Point(panelRight - btnSave.Size.Width - btnClear.Size.Width - 6, btnClear.Location.Y);
			btnCompare.Location				= new Point(panelRight - btnSave.Size.Width - btnClear.Size.Width - btnCompare.Size.Width - 12, btnCompare.Location.Y);
		}


		/// <summary>
		/// Every three minutes it checks the server login; demo mode skips the check entirely.
		/// </summary>
		void onServerKeepAliveTimer(object sender, EventArgs e)
		{
			if (Program.IsRunDemo)
				return;

			if (!MivoZa.ServerLoginForm.Login())
			{
				// The timer is stopped while the modal login dialog is open, because that dialog
				// keeps pumping messages and would otherwise let further ticks run inside it.
				serverKeepAliveTimer.Stop();

				MivoZa.ServerLoginForm form = new MivoZa.ServerLoginForm(true);
				form.ShowDialog();
				// Any result other than OK closes the main form; after a successful login the
				// timer is restarted.
				if (form.DialogResult != DialogResult.OK)
				{
					this.Close();
					return;
				}

				serverKeepAliveTimer.Start();
			}
		}

		/// <summary>
		/// Raised by a page control; shows or hides all five data buttons together.
		/// </summary>
		void onPanelDataVisibleChanged()
		{
			// Only one page stays in tabMain after a test is chosen, so index 0 is the visible
			// page.
			bool visible = (tabMain.TabPages[0].Controls[0] as IPageControl).IsDataVisible;
			btnSave.Visible						= visible;
			btnClear.Visible					= visible;
			btnCompare.Visible					= visible;
			btnExportTestingData.Visible		= visible;
			btnImportTestData.Visible			= visible;
		}

		/// <summary>
		/// Looks at all four pages through the fields, including pages currently removed from
		/// tabMain; pages that are null or lack IPageControl are skipped.
		/// </summary>
		void onDataGridViewValueChanged()
		{
			TabPage[] tabPages = { tabPage1, tabPage2, tabPage3, tabPage4 };
			bool isAllDataEmpty = true;
			for (int i = 0; i < tabPages.Length; i++)
			{
				if (tabPages[i] != null)
				{
					IPageControl pageControl = tabPages[i].Controls[0] as IPageControl;
					if(pageControl != null)
					{
						if (!pageControl.IsDataEmpty)
						{
							isAllDataEmpty = false;
							break;
						}
					}
				}
			}

			// Export and Save depend on data anywhere; Compare and Clear only on the visible page.
			btnExportTestingData.Enabled	= !isAllDataEmpty;
			btnSave.Enabled					= !isAllDataEmpty;

			btnCompare.Enabled				= !(tabMain.SelectedTab.Controls[0] as IPageControl).IsDataEmpty;
			btnClear.Enabled				= !(tabMain.SelectedTab.Controls[0] as IPageControl).IsDataEmpty;
			
		}

		/// <summary>
		/// Runs the version check off the UI thread; it is a background thread, so it does not keep
		/// the process alive on exit.
		/// </summary>
		void UpdateToolCheck()
		{
			var toolLiveUpdate = new LiveUpdate.ToolLiveUpdate();

			Thread thread = new Thread(() =>
			{
				toolLiveUpdate.CheckLatestVersionThread(Multichannel_ECG.Properties.Settings.Default.IgnoreVersionAP);
			});
			thread.IsBackground = true;
			// The callback is assigned before Start, so it is in place by the time the thread can
			// call it.
			toolLiveUpdate.PromptUpdate = PromptToolUpdate;

			thread.Start();
		}

		/// <summary>
		/// May be called from the update thread; it then re-enters itself on the UI thread through
		/// Invoke and blocks until the user answers.
		/// </summary>
		DialogResult PromptToolUpdate(string version)
		{
			if (this.InvokeRequired)
			{
				var promptUpdate = new LiveUpdate.PromptUpdateCallback(PromptToolUpdate);
				return (DialogResult)this.Invoke(promptUpdate, version);
			}

			// Guards against a second prompt while one is open: a nested call answers No at once
			// and changes no settings.
			if (IsInConfirmUpdate)
				return DialogResult.No;
			IsInConfirmUpdate = true;

			var alertForm = new MivoZa.LiveUpdateConfirmForm("A new version (" + version + ") is available. Update now?", "Update", MessageBoxIcon.Question);
			DialogResult dialogResult = alertForm.ShowDialog();
			// Only a No answer touches the settings: the version is stored as ignored when the box
			// is ticked, otherwise the stored value is cleared, and the settings are saved either
			// way.
			if (dialogResult == DialogResult.No)
			{
				if (alertForm.IgnoreUpdate)
				{
					Multichannel_ECG.Properties.Settings.Default.IgnoreVersionAP = version;
				}
				else
				{
					Multichannel_ECG.Properties.Settings.Default.IgnoreVersionAP = "";
				}
				Multichannel_ECG.Properties.Settings.Default.Save();
			}

			IsInConfirmUpdate = false;
			return dialogResult;
		}

		bool IsInConfirmUpdate { get; set; }

		/// <summary>
		/// Lists are filled here rather than in the constructor, after the form and its handle
		/// exist.
		/// </summary>
		void onFormLoad(object sender, EventArgs e)
		{
			UpdateMode();

			timer1.Enabled					= true;

			btn_build_standard_data_for_ejet_developer_only.Visible		= general.eJet_ingore_security();
			RecalcLayout();

			// Waits five seconds on a background thread before starting the update check, so the
			// check does not delay the window appearing.
			new Thread(() =>
			{
				Thread.Sleep(5 * 1000);
				UpdateToolCheck();
			}) { IsBackground = true }.Start();
		}

		void onSizeChanged(object sender, EventArgs e)
		{
			RecalcLayout();
		}

		/// <summary>
		/// Runs on every close, including the one the keep-alive handler triggers.
		/// </summary>
		void onFormClosing(object sender, FormClosingEventArgs e)
		{
			// Saved first, while both lists still hold the current selection.
			SaveCurrentSelectedDocument();

			timer1.Enabled			= false;
			CTS_CSE_HoldingCurrentSelectedValue.webServiceGlobalSecurityCode	= "";
			srvr.Stop();
		}

		/// <summary>
		/// Opens the import dialog modally at a fixed screen position and closes it once it
		/// returns.
		/// </summary>
		void onImportTestDataClick(object sender, EventArgs e)
		{
			ejet_form_DataImport testChildFrmObj = new ejet_form_DataImport();
			testChildFrmObj.StartPosition = FormStartPosition.Manual;				// Without this, the window might be hidden behind the current one
			testChildFrmObj.Location = new Point(100, 40);

			testChildFrmObj.ShowDialog();
			testChildFrmObj.Close();
		}

		/// <summary>
		/// Does nothing unless the user confirms a folder. All files go into one new subfolder of
		/// the chosen path.
		/// </summary>
		void onExportTestingDataClick(object sender, EventArgs e)
		{
			if (folderBrowserDialogExport.ShowDialog() == DialogResult.OK)
			{
				string FolderName = folderBrowserDialogExport.SelectedPath;
				// The timestamp has one-second resolution, so two exports in the same second share
				// a folder and overwrite each other's files.
				string CreatedFolderName = "NorteVel-Backup" + System.DateTime.Now.ToString("yyyyMMddHHmmss");

				DoExportCSE(FolderName, CreatedFolderName);

				for (int i = 0; i < 6; i++)
				{
					DoExportCTSAll(i.ToString(), FolderName, CreatedFolderName);
				}

				DoExportCSENoise(FolderName, CreatedFolderName);

				MessageBox.Show("Data has been exported!");
			}
		}

		/// <summary>
		/// The display text, not the code, decides NeedTestCAL50000: false for that one standard
		/// and true for every other.
		/// </summary>
		void onStandardSelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboStandard.Text == "YY0782-2010(IEC60601-2-51)")
			{
				CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000		= false;
			}
			else
			{
				CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000		= true;
			}

			// Both reload flags are set to "1" before the test list is rebuilt.
			CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag = "1";
			CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "1";

			UpdateTestCombo();
		}

		/// <summary>
		/// Shows the tab page for the chosen test's form type and refreshes the title, the global
		/// test name and the button states.
		/// </summary>
		void onTestSelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedValue is null while the list is unbound or empty, as after UpdateTestCombo
			// finds no tests.
			if (comboTest.SelectedValue == null)
			{
				return;
			}

			string testcode = comboTest.SelectedValue.ToString();

			string sql = " select * from testing_master where aid=" + testcode + " and language_code='" + EscapeSql(language_code) + "' ";
			DataView dv = DBfunc.db_getDV(sql);
			// The type stays "0" when no row matches and becomes an empty string when the column
			// is null; neither value matches a case below.
			string windowsFormType = "0";

			if (dv.Count > 0)
			{
				windowsFormType = DBfunc.DBNull_str(dv[0]["windows_form_type_aid"], "");
			}
			// Demo mode always uses page 2, whatever the database says.
			if (Program.IsRunDemo)
			{
				windowsFormType = "2";
			}
			// All four pages are removed and at most one is added back, so the visible page is
			// always TabPages[0].
			tabMain.TabPages.Remove(tabPage1);
			tabMain.TabPages.Remove(tabPage2);
			tabMain.TabPages.Remove(tabPage3);
			tabMain.TabPages.Remove(tabPage4);
			lbl_trial_warning.Visible = false;
			// Pages 1, 3 and 4 show the trial warning when if_trial_version is true; page 2 always
			// hides it.
			switch (windowsFormType)
			{
				case "1":
					tabMain.TabPages.Add(tabPage1);

					if (CTS_CSE_HoldingCurrentSelectedValue.if_trial_version == true)
					{
						lbl_trial_warning.Visible = true;
					}

					break;
				case "2":

					lbl_trial_warning.Visible = false;
					tabMain.TabPages.Add(tabPage2);
					break;
				case "3":
					tabMain.TabPages.Add(tabPage3);

					if (CTS_CSE_HoldingCurrentSelectedValue.if_trial_version == true)
					{
						lbl_trial_warning.Visible = true;
					}
					break;
				case "4":
					tabMain.TabPages.Add(tabPage4);

					if (CTS_CSE_HoldingCurrentSelectedValue.if_trial_version == true)
					{
						lbl_trial_warning.Visible = true;
					}
					break;
			}
			CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = "";

			// The Id is an int, so its text normally passes the numeric check; the tab then takes
			// the test's name, and the global name joins the standard and test names with a space.
			if (general.IsNumeric(testcode))
			{
				tabMain.TabPages[0].Text = comboTest.Text.ToString();
				string tmp_headercode = comboStandard.GetItemText(comboStandard.SelectedItem);
				string tmp_testname = comboTest.GetItemText(comboTest.SelectedItem);
				CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global = tmp_headercode + " " + tmp_testname;
			}
			// Same visibility rule as onPanelDataVisibleChanged, applied to the page just shown.
			bool visible = (tabMain.TabPages[0].Controls[0] as IPageControl).IsDataVisible;
			btnSave.Visible					= visible;
			btnClear.Visible				= visible;
			btnCompare.Visible				= visible;
			btnExportTestingData.Visible	= visible;
			btnImportTestData.Visible		= visible;

			// Only Clear and Compare are set here; Save and Export keep the state from the last
			// onDataGridViewValueChanged.
			bool isNotEmpty					= !(tabMain.SelectedTab.Controls[0] as IPageControl).IsDataEmpty;
			btnClear.Enabled				= isNotEmpty;
			btnCompare.Enabled				= isNotEmpty;
		}

		/// <summary>
		/// Compare, Clear and Save each forward to the page control on the visible tab, which does
		/// the actual work.
		/// </summary>
		void onCompareClick(object sender, EventArgs e)
		{
			(tabMain.SelectedTab.Controls[0] as IPageControl).onCompare();
		}

		void onClearClick(object sender, EventArgs e)
		{
			(tabMain.SelectedTab.Controls[0] as IPageControl).onClear();
		}

		void onSaveClick(object sender, EventArgs e)
		{
			(tabMain.SelectedTab.Controls[0] as IPageControl).onSave();
		}
	}
}
