/*
 * Checks sign-in, the keep-alive timer, the system menu and live update against Python servers
 * from stubs/, each launched by StartStandIn on a free local port. Server URLs reach those
 * processes through the application settings. Dispose kills every process started, resets both URL
 * settings and clears Ui.Dialog. Dialogs the program opens are answered or closed through
 * Ui.Dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NorteVel;
using Xunit;

public class SignInUpdateTests : IDisposable
{
    readonly List<Process> standIns = new List<Process>();

    /// <summary>Starts a stand-in of stubs/ on a free port and gives its base URL.</summary>
    string StartStandIn(string script, string folder = "")
    {
        // Binding to port 0 makes the system pick a free port, which is read and released again so
        // the Python process can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        standIns.Add(Process.Start(new ProcessStartInfo("python3", "stubs/" + script + " " + port + " " + folder) { WorkingDirectory = Ui.Root, UseShellExecute = false }));
        // This polls up to 50 times, 100 ms apart (about 5 seconds), until a connection succeeds.
        // If none does, the URL is still returned.
        for (int i = 0; i < 50; i++)
        {
            try { new TcpClient("127.0.0.1", port).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
        }
        return "http://127.0.0.1:" + port + "/";
    }

    public void Dispose()
    {
        foreach (var p in standIns) p.Kill();
        Multichannel_ECG.MivoZa.ServerSettings.Default["ServerURL"] = "https://service.example/";
        Multichannel_ECG.Properties.Settings.Default["LiveUpdateBaseDirectoryUrl"] = "https://downloads.example/release/CDCA/AP/";
        Ui.Dialog = null;
    }

    static void SysCommand(int id)
    {
        // This builds a message carrying the id as its wParam and hands it straight to MainForm's
        // non-public WndProc, as if the window had received it.
        var m = Message.Create(MainForm.Instance.Handle, 0x0112, (IntPtr)id, IntPtr.Zero);
        typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainForm.Instance, new object[] { m });
    }

    [Fact]
    public void SignInIsRefusedByTheStandIn()
    {
        Multichannel_ECG.MivoZa.ServerSettings.Default["ServerURL"] = StartStandIn("signin_server.py");
        MivoZa.ServerLoginForm.Account = "someone@example.org";
        MivoZa.ServerLoginForm.Password = "secret";
        Ui.Messages.Clear();
        // Running on the UI thread lets Ui catch and record the error message box.
        Assert.False(Ui.Run(() => MivoZa.ServerLoginForm.Login()));
        Assert.StartsWith("Error: Sign-in refused", Ui.Messages[0]);
    }

    [Fact]
    public void StringEncryptRoundTrip()
    {
        string encrypted = MivoZa.StringEncrypt.Encrypt("pass wörd 123");
        Assert.NotEqual("pass wörd 123", encrypted);
        Assert.Equal("pass wörd 123", MivoZa.StringEncrypt.Decrypt(encrypted));
    }

    [Fact]
    public void SystemMenuOpensAboutAndTheDemoAccount()
    {
        Program.IsRunDemo = true;
        var shown = new List<string>();
        Ui.Dialog = form =>
        {
            var account = form.GetType().GetField("labelAccount", BindingFlags.NonPublic | BindingFlags.Instance);
            // This records each dialog's type name, plus its labelAccount text when the form has
            // that field. It then closes the dialog so the call that opened it can return.
            shown.Add(form.GetType().Name + (account != null ? " " + ((Label)account.GetValue(form)).Text : ""));
            form.Close();
        };
        Ui.Run(() => { MainForm.Instance.Show(); SysCommand(5); SysCommand(4); });
        // Id 5 opened the about box and id 4 the license form, which showed the demo account
        // because IsRunDemo is set.
        Assert.Equal(new[] { "AboutBox", "LicenseForm demo@vendor.example" }, shown);
    }

    [Fact]
    public void RefusedKeepAliveOpensTheSignInAndCancelClosesTheMainWindow()
    {
        Multichannel_ECG.MivoZa.ServerSettings.Default["ServerURL"] = StartStandIn("signin_server.py");
        MivoZa.ServerLoginForm.Account = "someone@example.org";
        MivoZa.ServerLoginForm.Password = "secret";
        var shown = new List<string>();
        Ui.Dialog = form => { shown.Add(form.GetType().Name); form.Close(); };
        bool visible = Ui.Run(() =>
        {
            // Demo mode is off only while the keep-alive handler runs, and it is restored inside
            // the same UI call.
            Program.IsRunDemo = false;
            MainForm.Instance.Show();
            Ui.Call(MainForm.Instance, "onServerKeepAliveTimer", null, EventArgs.Empty);
            Program.IsRunDemo = true;
            return MainForm.Instance.Visible;
        });
        StartTests.ForgetMainForm();
        Assert.Equal(new[] { "ServerLoginForm" }, shown);
        Assert.False(visible);
    }

    [Fact]
    public void UpdateCheckAsksOnlyForANewerVersionThatIsNotIgnored()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // The update server serves this folder, with the version files under
        // ToolLiveUpdate.FolderName.
        string versionFolder = Path.Combine(folder, LiveUpdate.ToolLiveUpdate.FolderName);
        Directory.CreateDirectory(versionFolder);
        File.WriteAllText(Path.Combine(versionFolder, "setup.exe"), "new version");
        Multichannel_ECG.Properties.Settings.Default["LiveUpdateBaseDirectoryUrl"] = StartStandIn("update_server.py", folder);
        var asked = new List<string>();
        // PromptUpdate records each offered version and answers No instead of showing a dialog.
        var update = new LiveUpdate.ToolLiveUpdate { PromptUpdate = v => { asked.Add(v); return DialogResult.No; } };

        File.WriteAllText(Path.Combine(versionFolder, "update.txt"), "1.0.1\nsetup.exe\n");
        // A newer version is offered when no version is ignored. It is not offered when that same
        // version is passed as ignored, or when update.txt names the program's own version, so
        // only one entry is asked.
        update.CheckLatestVersionThread("");
        update.CheckLatestVersionThread("1.0.1");
        File.WriteAllText(Path.Combine(versionFolder, "update.txt"), Program.AssemblyFileVersion + "\nsetup.exe\n");
        update.CheckLatestVersionThread("");
        Assert.Equal(new[] { "1.0.1" }, asked);

        // "No" with "ignore this version" ticked stores the version; a plain "No" clears it.
        foreach (bool ignore in new[] { true, false })
        {
            // PromptToolUpdate's dialog is answered here by setting the ignore box and choosing
            // No.
            Ui.Dialog = form =>
            {
                ((CheckBox)Ui.Field(form, "checkIgnore")).Checked = ignore;
                form.DialogResult = DialogResult.No;
            };
            Ui.Run(() => Ui.Call(MainForm.Instance, "PromptToolUpdate", "1.0.1"));
            Assert.Equal(ignore ? "1.0.1" : "", Multichannel_ECG.Properties.Settings.Default.IgnoreVersionAP);
        }
    }
}
