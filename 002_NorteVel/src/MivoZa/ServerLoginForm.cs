/*
 * Signs an account in to a license server and keeps the result in static fields that the rest of
 * the program reads. An interactive login reads the text boxes, posts the credentials on a worker
 * thread and marshals every control access back to the UI thread; success saves the settings,
 * records the account and closes the dialog with OK. The static Login and Logout reuse the stored
 * account and password without any UI, so Login only has something to send after an interactive
 * login has set them.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FormControlEx;
using Multichannel_ECG.MivoZa;
using NorteVel;
using LordeLio;

#endregion

namespace MivoZa
{
    public partial class ServerLoginForm : Form
    {
        private delegate void EnableWaitCursorCallback(bool enable);
        private delegate string GetCtrlTextCallback();
        private delegate void PostLoginSuccessCallback();

        private static int maxInstance = 0;
        /// <summary>
        /// Set only by LoginThread; Logout sends nothing while it is false.
        /// </summary>
        private static bool hasLoggedIn = false;
        private static string productName = "CDCA";
        private static string machineName;
        private static string osVersion;
        private static string account;
        private static string password;
        private static DateTime expiredDate;

        public static string Account
        {
            get { return account; }
            set { account = value; }
        }

        public static string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Written only by LoginThread from the server's maxInstance token; 0 until then.
        /// </summary>
        public static int MaxInstance
        {
            get { return maxInstance; }
            private set { maxInstance = value; }
        }

        public static DateTime ExpiredDate
        {
            get { return expiredDate; }
            private set { expiredDate = value; }
        }

        /// <summary>
        /// Read once from the environment and cached.
        /// </summary>
        private static string MachineName
        {
            get
            {
                if (string.IsNullOrEmpty(machineName))
                    machineName = Environment.MachineName;

                return machineName;
            }
        }

        private static string OSVersion
        {
            get
            {
                if (string.IsNullOrEmpty(osVersion))
                    osVersion = Environment.OSVersion.VersionString;

                return osVersion;
            }
        }

        /// <summary>
        /// With autoLogin false the boxes stay empty, so onFormLoad never triggers a login and the
        /// user must type credentials.
        /// </summary>
        public ServerLoginForm(bool autoLogin = true)
        {
            InitializeComponent();
            ControlEx.UpdateFormIcon(this);

            if (!autoLogin)
                return;

            textAccount.Text = ServerSettings.Default.ServerLoginAccount;
            // Decrypt throws on a stored value that is not valid Base64 or cipher text, and that
            // exception leaves this constructor.
            if (!string.IsNullOrEmpty(ServerSettings.Default.ServerLoginPassword))
                textPassword.Text = StringEncrypt.Decrypt(ServerSettings.Default.ServerLoginPassword);

            checkSavePassword.Checked = ServerSettings.Default.ServerLoginSavePassword;
        }

        public static bool Login()
        {
            // The password is sent as the Base64 MD5 hash of its UTF-8 bytes, 24 characters for
            // any input; values are joined as form fields as they stand.
            string credential = string.Format("product={0}&account={1}&password={2}&computerName={3}&os={4}",
                productName,
                Account,
                MD5Checksum(Password),
                MachineName,
                OSVersion);

            string response;
            try
            {
                response = Server.SendPostRequest(Server.APIUserLogin, credential);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: connect server failed - " + ex.Message, @"Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // ShowErrorMessage returning true is treated as failure, so the result is inverted.
            return !Server.ShowErrorMessage(response);
        }

        public static void Logout()
        {
            if (!hasLoggedIn)
                return;

            string credential = string.Format("product={0}&account={1}&computerName={2}&os={3}",
                productName,
                Account,
                MachineName,
                OSVersion);

            string response;
            try
            {
                response = Server.SendPostRequest(Server.APIUserLogout, credential);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: connect server failed - " + ex.Message, @"Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Server.ShowErrorMessage(response);
        }

        private static string MD5Checksum(string text)
        {
            using (var md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).ToArray());
            }
        }
        
        /// <summary>
        /// Runs on a worker thread, so control text is fetched through the Invoke-based getters and
        /// the UI is changed only through EnableWaiting and PostLoginSuccess.
        /// </summary>
        private void LoginThread()
        {
            EnableWaiting(true);

            string credential = string.Format("product={0}&account={1}&password={2}&computerName={3}&os={4}",
                productName,
                AccountText(),
                MD5Checksum(PasswordText()),
                MachineName,
                OSVersion);

            string response;
            try
            {
                response = Server.SendPostRequest(Server.APIUserLogin, credential);
            }
            catch (Exception ex)
            {
                hasLoggedIn = false;

                EnableWaiting(false);
                MessageBox.Show("Error: connect server failed - " + ex.Message, @"Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            EnableWaiting(false);

            // A rejected login also forgets the saved password, so the next dialog does not retry
            // the same credentials automatically.
            if (Server.ShowErrorMessage(response))
            {
                hasLoggedIn = false;

                ServerSettings.Default.ServerLoginPassword = "";
                ServerSettings.Default.ServerLoginSavePassword = false;
                ServerSettings.Default.Save();
                return;
            }

            hasLoggedIn = true;
            Program.IsRunDemo = false;

            ServerResponse serverResp = new ServerResponse(response);
            MaxInstance = serverResp.GetTokenInt("maxInstance"); 
            // expiredDate is milliseconds since the Unix epoch; 86,400,000 gives one day past the
            // epoch.
            ExpiredDate = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddMilliseconds(serverResp.GetTokenUInt64("expiredDate"));

            PostLoginSuccess();
        }

        private void EnableWaiting(bool enable)
        {
            // Invoke is synchronous, so the worker waits until the controls are really disabled or
            // enabled.
            if (InvokeRequired)
            {
                EnableWaitCursorCallback d = new EnableWaitCursorCallback(EnableWaiting);
                Invoke(d, new object[] { enable });
            }
            else
            {
                UseWaitCursor = enable;
                Cursor = enable ? Cursors.WaitCursor : Cursors.Default;
                // Only direct children are toggled; every control of this form is one.
                foreach (Control ctrl in Controls)
                {
                    ctrl.Enabled = !enable;
                }
            }
        }

        private void PostLoginSuccess()
        {
            if (InvokeRequired)
            {
                PostLoginSuccessCallback d = new PostLoginSuccessCallback(PostLoginSuccess);
                Invoke(d);
            }
            else
            {
                if (checkSavePassword.Checked)
                    ServerSettings.Default.ServerLoginPassword = StringEncrypt.Encrypt(textPassword.Text);
                else
                    ServerSettings.Default.ServerLoginPassword = "";

                ServerSettings.Default.ServerLoginSavePassword = checkSavePassword.Checked;
                ServerSettings.Default.Save();

                // These statics are what the static Login later sends and what LicenseForm shows.
                Account = textAccount.Text;
                Password = textPassword.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private string AccountText()
        {
            if (InvokeRequired)
            {
                GetCtrlTextCallback d = new GetCtrlTextCallback(AccountText);
                return (string)Invoke(d);
            }
            else
            {
                return textAccount.Text;
            }
        }

        private string PasswordText()
        {
            if (InvokeRequired)
            {
                GetCtrlTextCallback d = new GetCtrlTextCallback(PasswordText);
                return (string)Invoke(d);
            }
            else
            {
                return textPassword.Text;
            }
        }

        private void onFormLoad(object sender, EventArgs e)
        {
            if (!Program.IsRunDemo)
            {
                btnRunDemo.Enabled = false;
            }

            // Saved credentials from the constructor make the dialog log in as soon as it appears.
            if (textAccount.Text != "" && textPassword.Text != "")
            {
                btnLogin.PerformClick();
            }
        }

        private void onLoginClick(object sender, EventArgs e)
        {
            textAccount.Text = textAccount.Text.Trim();
            textPassword.Text = textPassword.Text.Trim();

            // The account is saved before the server answers, so it is remembered even when the
            // login fails.
            ServerSettings.Default.ServerLoginAccount = textAccount.Text;
            ServerSettings.Default.Save();

            new Thread(LoginThread).Start();
        }

        /// <summary>
        /// Ends any server session first, then closes with OK so the caller continues in demo mode.
        /// </summary>
        private void onRunDemoClick(object sender, EventArgs e)
        {
            Logout();
            Program.IsRunDemo = true;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
