using System;
using System.Reflection;
using System.Windows.Forms;
using NorteVel;
using Xunit;

public class StartTests
{
    static MethodInfo Main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

    /// <summary>Forgets the closed main window; the next one starts as a new start of the program would.</summary>
    internal static void ForgetMainForm()
    {
        typeof(MainForm).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        CTS_CSE_HoldingCurrentSelectedValue.webServiceGlobalSecurityCode = "ALLOW_IN";
    }

    /// <summary>Closes the main window that other tests left open (its report server too) and forgets it.</summary>
    static void CloseMainForm()
    {
        var open = typeof(MainForm).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) as MainForm;
        if (open != null && !open.IsDisposed)
            Ui.Run(() => open.Close());
        ForgetMainForm();
    }

    static ComboBox TestCombo { get { return (ComboBox)Ui.Field(MainForm.Instance, "comboTest"); } }

    /// <summary>Runs the program's own start: the sign-in window, then MainForm.Instance until it closes.</summary>
    static string StartAndClose(Action<Form> onSignIn, Action<MainForm> onMain)
    {
        CloseMainForm();
        string title = null;
        Ui.Run(() =>
        {
            var close = new Timer { Interval = 200 };
            close.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is MainForm && f.Visible)
                    {
                        close.Stop();
                        title = f.Text;
                        onMain((MainForm)f);
                        f.Close();
                        return;
                    }
            };
            close.Start();
            Ui.Dialog = form => { if (form is MivoZa.ServerLoginForm) onSignIn(form); };
            try { Main.Invoke(null, null); }
            finally { Ui.Dialog = null; close.Stop(); }
        });
        ForgetMainForm();
        return title;
    }

    [Fact]
    public void RunDemoOpensTheMainWindowWithOnlyTheDemoTest()
    {
        Ui.ResetDatabase();
        int[] tests = null;
        string title = StartAndClose(
            login => ((Button)Ui.Field(login, "btnRunDemo")).PerformClick(),
            main =>
            {
                var table = (System.Data.DataTable)TestCombo.DataSource;
                tests = new int[table.Rows.Count];
                for (int i = 0; i < tests.Length; i++) tests[i] = (int)table.Rows[i]["Id"];
            });
        Assert.Equal("MivoZa CDCA Software", title);
        Assert.True(Program.IsRunDemo);
        Assert.Equal(new[] { 2 }, tests);
    }

    [Fact]
    public void CancelEndsTheProgramBeforeTheMainWindow()
    {
        string title = StartAndClose(login => ((Button)Ui.Field(login, "btnCancel")).PerformClick(), main => { });
        Assert.Null(title);
    }

    [Fact]
    public void TheChosenTestIsShownAgainAtTheNextStart()
    {
        Ui.ResetDatabase();
        CloseMainForm();
        Program.IsRunDemo = false;
        Ui.Run(() => { MainForm.Instance.Show(); TestCombo.SelectedValue = 3; MainForm.Instance.Close(); });
        ForgetMainForm();
        int shown = Ui.Run(() => { MainForm.Instance.Show(); return (int)TestCombo.SelectedValue; });
        Ui.Run(() => MainForm.Instance.Close());
        ForgetMainForm();
        Program.IsRunDemo = true;
        Assert.Equal(3, shown);
    }

    [Fact]
    public void CheckVersionComparesDottedPartsAsNumbers()
    {
        Assert.True(LiveUpdate.Utils.CheckVersion("1.0.10", "1.0.9") > 0);
        Assert.Equal(0, LiveUpdate.Utils.CheckVersion("1.0.0", "1.0.0.0"));
        Assert.True(LiveUpdate.Utils.CheckVersion("1.0", "1.0.0.1") < 0);
        Assert.True(LiveUpdate.Utils.CheckVersion("2.0.0.0", "1.9.9.9") > 0);
    }
}
