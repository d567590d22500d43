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

    /// <summary>
    /// Runs the program's own start (the sign-in window, then MainForm.Instance until it closes) on a
    /// thread of its own, since the end of its message loop ends the thread's loops.
    /// </summary>
    static string StartAndClose(Action<Form> onSignIn, Action<MainForm> onMain)
    {
        CloseMainForm();
        string title = null;
        Exception error = null;
        var thread = new System.Threading.Thread(() =>
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is MivoZa.ServerLoginForm && f.Visible)
                        onSignIn(f);
                    else if (f is MainForm && f.Visible)
                    {
                        timer.Stop();
                        title = f.Text;
                        onMain((MainForm)f);
                        f.Close();
                    }
                    else
                        continue;
                    return;
                }
            };
            timer.Start();
            try { Main.Invoke(null, null); } catch (Exception e) { error = e; }
            timer.Stop();
        });
        thread.SetApartmentState(System.Threading.ApartmentState.STA);
        thread.Start();
        Assert.True(thread.Join(60000));
        ForgetMainForm();
        if (error != null) throw error;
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
