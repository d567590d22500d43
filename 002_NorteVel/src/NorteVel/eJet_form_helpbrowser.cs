/*
 * Shows a local HTML help page in a window with an embedded browser. The page is picked from a
 * fixed set of help keys. The static Show builds the form, places it and runs it modally, and the
 * constructor maps the key to a file and starts navigation. Each completed load decides whether
 * the back button is shown, and clicking that button steps the browser back through its history.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    public class eJet_form_helpbrowser : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private WebBrowser webBrowser1;
        private Button btn_goback;

        public eJet_form_helpbrowser(string info_name)
        {
            this.InitializeComponent();
            // Keys must match exactly, case included, and their suffix casing varies. An unknown
            // name loads nothing and the window opens blank.
            switch (info_name)
            {
                // Most keys name a file spelled differently from the key, e.g. "CSE_Import_HELP"
                // loads "CSE_import_help.htm", so adding a page needs both a key and a matching
                // file.
                case "CSE_Import_HELP":
                    this.LoadHelpFile("CSE_import_help.htm");
                    break;
                case "CTS_Import_LINE0_HELP":
                    this.LoadHelpFile("CTS_Line0.htm");
                    break;
                case "CTS_Import_LINE1TO5_HELP":
                    this.LoadHelpFile("CTS_Line1To5.htm");
                    break;
                case "CSE_Noise_HELP":
                    this.LoadHelpFile("CSE_Noise.htm");
                    break;
                case "ComandLine_HELP":
                    this.LoadHelpFile("ComandLine.htm");
                    break;
                case "CommandFile_HELP":
                    this.LoadHelpFile("CommandFile.htm");
                    break;
                case "ComandReplay_HELP":
                    this.LoadHelpFile("ComandReplay.htm");
                    break;
                case "ResultMethod_Help":
                    this.LoadHelpFile("ResultMethod.htm");
                    break;
                case "MivozaTxtDefine_Help":
                    this.LoadHelpFile("MivozaTxtDefine.htm");
                    break;
                case "Report_Help":
                    this.LoadHelpFile("Report_Help.htm");
                    break;
            }
        }

        /// <summary>
        /// Modal: returns only after the user closes the window, which always opens at screen point
        /// 150,70.
        /// </summary>
        public static void Show(string info_name)
        {
            // The constructor has already started loading the page before the position is set or
            // the dialog is shown.
            eJet_form_helpbrowser eJet_form_helpbrowser = new eJet_form_helpbrowser(info_name);
            eJet_form_helpbrowser.StartPosition = FormStartPosition.Manual;
            eJet_form_helpbrowser.Location = new Point(150, 70);
            eJet_form_helpbrowser.ShowDialog();
            eJet_form_helpbrowser.Close();
        }

        private void LoadHelpFile(string fileName)
        {
            // Help pages are read from the "help" folder beneath the running program's folder.
            string url = general.get_current_running_folder() + "\\help\\" + fileName;
            // Navigation finishes asynchronously, and onDocumentCompleted then runs to set the
            // back button's visibility.
            this.webBrowser1.Navigate(url);
        }

        private void onGoBackClick(object sender, EventArgs e)
        {
            // Only reachable while the button is visible, which requires CanGoBack to have been
            // true at the last completed load.
            this.webBrowser1.GoBack();
        }

        /// <summary>
        /// Runs after every load, including loads caused by GoBack, so the button hides again once
        /// the first help page is back on screen.
        /// </summary>
        private void onDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Example: the first help page finishes loading with no history, so the button stays
            // hidden. After a link inside it is followed, CanGoBack is true and the button
            // appears.
            if (this.webBrowser1.CanGoBack)
            {
                this.btn_goback.Visible = true;
                return;
            }
            this.btn_goback.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base call is made last, after the container has been released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button is added before the browser so it stays in front of the browser, which fills
        /// the whole window. Reversing the order hides it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eJet_form_helpbrowser));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.btn_goback = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 23);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(905, 547);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.onDocumentCompleted);
            this.btn_goback.Location = new System.Drawing.Point(799, 508);
            this.btn_goback.Name = "btn_goback";
            this.btn_goback.Size = new System.Drawing.Size(84, 27);
            this.btn_goback.TabIndex = 1;
            this.btn_goback.Text = "Previous Page";
            this.btn_goback.UseVisualStyleBackColor = true;
            this.btn_goback.Visible = false;
            this.btn_goback.Click += new System.EventHandler(this.onGoBackClick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(905, 547);
            base.Controls.Add(this.btn_goback);
            base.Controls.Add(this.webBrowser1);
            this.Font = new Font("Arial", 8.25f);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "eJet_form_helpbrowser";
            this.Text = "MivoZa Help Information";
            this.ResumeLayout(false);
        }
    }
}
