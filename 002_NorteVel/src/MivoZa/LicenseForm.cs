/*
 * Shows the license of the signed-in account, or fixed demo values when demo mode is on, reading
 * the static fields that ServerLoginForm fills after a login. The sign-in link pauses the main
 * form's keep-alive, reopens the login dialog, then refreshes the labels.
 */
#region

using System;
using System.Windows.Forms;
using FormControlEx;
using NorteVel;

#endregion

namespace MivoZa
{
    public partial class LicenseForm : Form
    {
        public LicenseForm()
        {
            InitializeComponent();
            ControlEx.UpdateFormIcon(this);
            UpdateLicenseInformation();
        }
        
        private void UpdateLicenseInformation()
        {
            if (Program.IsRunDemo)
            {
                labelLicense.Text = @"Licensed for 0 computer to:";
                labelAccount.Text = @"demo@vendor.example";
                labelExpired.Visible = false;
            }
            else
            {
                labelLicense.Text = "Licensed for " + ServerLoginForm.MaxInstance + @" computer to:";
                labelAccount.Text = ServerLoginForm.Account;

                labelExpired.Visible = true;
                // ExpiredDate has no UTC kind, so ToLocalTime treats it as UTC; the format gives a
                // two-digit day, short month name and four-digit year.
                labelExpired.Text = @"Valid until " + ServerLoginForm.ExpiredDate.ToLocalTime().ToString("dd MMM yyyy");
            }
        }

        private void onSignInClick(object sender, EventArgs e)
        {
            // ShowDialog blocks, so keep-alive stays off exactly while the dialog is open, and the
            // labels are re-read only after it closes.
            MainForm.EnableServerKeepAliveCallback d = MainForm.Instance.EnableServerKeepAlive;
            MainForm.Instance.Invoke(d, new object[] {false});

            ServerLoginForm loginForm = new ServerLoginForm(false);
            loginForm.ShowDialog();

            MainForm.Instance.Invoke(d, new object[] {true});

            UpdateLicenseInformation();
        }
    }
}
