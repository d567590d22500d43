/*
 * Tests drive the program's start through the sign-in window and then MainForm.Instance, all on
 * the Ui helper's single UI thread. Reflection on MainForm's private static mainForm field lets
 * each test close and forget the window, so the next Instance is built fresh. Tests that set
 * Program.IsRunDemo to false set it back to true afterwards. Tests that read seed rows reset the
 * database first. The last test checks how LiveUpdate compares version strings.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NorteVel;
using Xunit;

public class StartTests
{
    /// <summary>Forgets the closed main window; the next one starts as a new start of the program would.</summary>
    internal static void ForgetMainForm()
    {
        // Clearing the field makes the next MainForm.Instance build a new window. It also puts
        // webServiceGlobalSecurityCode back to a fixed value.
        typeof(MainForm).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        CTS_CSE_HoldingCurrentSelectedValue.webServiceGlobalSecurityCode = "ALLOW_IN";
    }

    /// <summary>Closes the main window that other tests left open (its report server too) and forgets it.</summary>
    static void CloseMainForm()
    {
        var open = typeof(MainForm).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) as MainForm;
        // A window that has already closed is disposed, so only a still-open one needs closing on
        // the UI thread.
        if (open != null && !open.IsDisposed)
            Ui.Run(() => open.Close());
        ForgetMainForm();
    }

    static ComboBox TestCombo { get { return (ComboBox)Ui.Field(MainForm.Instance, "comboTest"); } }

    /// <summary>
    /// The program's start as Program.Main joins it: the sign-in window, then MainForm.Instance when
    /// it answers OK. (Main's own Application.Run would end this test's UI loop under Mono.)
    /// </summary>
    static string SignInThenMainWindow(string button)
    {
        CloseMainForm();
        return Ui.Run(() =>
        {
            // Ui's timer hands each open modal window to Dialog. This one clicks the named button
            // on the sign-in window only. The finally clears Dialog so that later dialogs are not
            // answered the same way.
            Ui.Dialog = form => { if (form is MivoZa.ServerLoginForm) ((Button)Ui.Field(form, button)).PerformClick(); };
            try
            {
                // Returning null tells the caller that sign-in did not answer OK, matching Main's
                // early return.
                if (new MivoZa.ServerLoginForm().ShowDialog() != DialogResult.OK)
                    return null;
            }
            finally { Ui.Dialog = null; }
            MainForm.Instance.Show();
            return MainForm.Instance.Text;
        });
    }

    [Fact]
    public void RunDemoOpensTheMainWindowWithOnlyTheDemoTest()
    {
        Ui.ResetDatabase();
        Program.IsRunDemo = true;
        Assert.Equal("MivoZa CDCA Software", SignInThenMainWindow("btnRunDemo"));
        var table = (System.Data.DataTable)Ui.Run(() => TestCombo.DataSource);
        Assert.Equal(1, table.Rows.Count);
        // Demo mode fills the test combo with exactly one row, whose Id is 2.
        Assert.Equal(2, (int)table.Rows[0]["Id"]);
        // The saved test (the seed's aid 2, first in the demo's list) names the tab and the reports.
        Assert.Equal("CTS Intervals and Durations", Ui.Run(() => ((TabControl)Ui.Field(MainForm.Instance, "tabMain")).TabPages[0].Text));
        Assert.Equal("IEC 60601-2-25:2011 CTS Intervals and Durations", CTS_CSE_HoldingCurrentSelectedValue.current_testing_name_global);
    }

    [Fact]
    public void CancelEndsTheProgramBeforeTheMainWindow()
    {
        Assert.Null(SignInThenMainWindow("btnCancel"));
    }

    [Fact]
    public void TheChosenTestIsShownAgainAtTheNextStart()
    {
        Ui.ResetDatabase();
        CloseMainForm();
        Program.IsRunDemo = false;
        // Selecting test 3 and closing stores the choice. After forgetting the window, a new
        // Instance should read 3 back.
        Ui.Run(() => { MainForm.Instance.Show(); TestCombo.SelectedValue = 3; MainForm.Instance.Close(); });
        ForgetMainForm();
        int shown = Ui.Run(() => { MainForm.Instance.Show(); return (int)TestCombo.SelectedValue; });
        Ui.Run(() => MainForm.Instance.Close());
        ForgetMainForm();
        Program.IsRunDemo = true;
        Assert.Equal(3, shown);
    }

    [Fact]
    public void ClosingWithAStandardThatHasNoTestsEndsWithoutError()
    {
        Ui.ResetDatabase();
        CloseMainForm();
        Program.IsRunDemo = false;
        // Adds a second standard, YY0782, with no tests, so selecting it leaves the test combo
        // empty. Closing must still succeed, and the saved header stays IEC 60601-2-25.
        Ui.Run(() => evteRio.DBfunc.DB_doCommand("insert into testing_header (aid, testing_header_code, testing_header_name, language_code, sequence) values (2, 'YY0782', 'YY0782', 'en-US', 2)"));
        Ui.Run(() =>
        {
            MainForm.Instance.Show();
            ((ComboBox)Ui.Field(MainForm.Instance, "comboStandard")).SelectedValue = "YY0782";
            Assert.Null(TestCombo.SelectedValue);
            MainForm.Instance.Close();
        });
        ForgetMainForm();
        Program.IsRunDemo = true;
        Assert.Equal("IEC 60601-2-25", Ui.Sql(" select current_testing_header_code from current_selected_doc "));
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
