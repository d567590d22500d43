/*
 * Drives the CSE page (aid 3) and checks its filter, save, clear, warning colours, Compare
 * verdicts, reports and export against the aid03 tables. Open resets the database, stamps the CSE
 * declaration time, selects aid 3, closes any result view, sets the CSE filter to its first entry,
 * turns colours on and reloads the grid. EnterAll types every row as its standard plus per-column
 * offsets. Verdicts are read in sequence order, PD, PRI, QRSD, QT, as one string such as "S|S|S|F"
 * built by string_agg. The last test blanks the stamp to show that Compare then only opens the
 * declaration form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using evteRio;
using NorteVel;
using Xunit;
using static Ui;

/// <summary>The CSE page (form type 3, testing_master aid 3) as MainForm shows it.</summary>
public class Aid03PageTests
{
    /// <summary>
    /// Stamps verify_time on the 'CSE' row with the statement and time format that
    /// ejet_form_CheckCSE_License runs after a successful check of the reference workbook (the
    /// workbook itself can't be read here: no Jet/ACE provider).
    /// </summary>
    static void StampCseDeclaration()
    {
        string str_msg = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        // A filled verify_time on the CSE row lets Compare go ahead; with it blank, the last test
        // sees the declaration form instead.
        Assert.Equal("", Ui.Run(() => DBfunc.DB_doCommand(" update verify_if_third_party_licensed set verify_time='" + str_msg + "'  where check_name='CSE' ")));
    }

    /// <summary>Signed-in start, CSE declaration stamped, test aid 3 selected, filter All, colours on.</summary>
    static ejet_uu_aid_03_ctrl Open()
    {
        Ui.Run(() => { Program.IsRunDemo = false; MainForm.Instance.Show(); });   // sets DBfunc's connection
        Ui.ResetDatabase();
        StampCseDeclaration();
        Ui.Messages.Clear();
        Ui.Answer = DialogResult.Yes;
        return Ui.Run(() =>
        {
            var main = MainForm.Instance;
            main.UpdateMode();
            Field<ComboBox>(main, "comboTest").SelectedValue = 3;
            var page = Field<ejet_uu_aid_03_ctrl>(main, "ejet_uu_aid_03_ctrl1");
            // The page is enabled by hand, and any result view left from an earlier test is
            // closed, because MainForm.Instance is shared.
            page.Enabled = true;
            Call(page, "onCloseTestingResultClick", null, EventArgs.Empty);
            // Index 0 of the CSE filter shows all 100 records, as the first test checks.
            Field<ComboBox>(page, "comb_CSE_code").SelectedIndex = 0;
            Field<CheckBox>(page, "chk_warning_color").Checked = true;
            Call(page, "LoadGridViewData");
            return page;
        });
    }

    static DataGridView Grid(ejet_uu_aid_03_ctrl page) { return Field<DataGridView>(page, "dataGridView1"); }

    /// <summary>Types PD/PRI/QRSD/QT into every row as standard + the given offsets, and ends the edit.</summary>
    static void EnterAll(ejet_uu_aid_03_ctrl page, int pd, int pri, int qrsd, int qt)
    {
        Ui.Run(() =>
        {
            DataView std = DBfunc.db_getDV(" select * from aid03_test_standard ");
            var g = Grid(page);
            for (int i = 0; i < g.Rows.Count; i++)
            {
                // Each row reads the first standard row for its CSE_code, and each offset is added
                // to that integer standard.
                std.RowFilter = " CSE_code='" + g["CSE_code", i].Value + "' ";
                g["PD_ms_input", i].Value = (Convert.ToInt32(std[0]["PD_ms_standard"]) + pd).ToString();
                g["PRI_ms_input", i].Value = (Convert.ToInt32(std[0]["PRI_ms_standard"]) + pri).ToString();
                g["QRSD_ms_input", i].Value = (Convert.ToInt32(std[0]["QRSD_ms_standard"]) + qrsd).ToString();
                g["QT_ms_input", i].Value = (Convert.ToInt32(std[0]["QT_ms_standard"]) + qt).ToString();
            }
            // Setting Value from code raises no CellEndEdit, so the handler is called directly
            // with nulls; the warning test shows that this call recolours the cells.
            Call(page, "onDataGridViewCellEndEdit", null, null);
        });
    }

    [Fact]
    public void FilterSaveAndClearOnTheShownRecords()
    {
        var page = Open();
        Ui.Run(() =>
        {
            Assert.Equal(100, Grid(page).Rows.Count);
            Assert.True(page.IsDataEmpty);
            // Picking CSE002 narrows the grid to that one row. On save the "x" in QRSD is refused
            // and stored empty, while the other three values are kept.
            Field<ComboBox>(page, "comb_CSE_code").SelectedValue = "CSE002";
            var g = Grid(page);
            Assert.Equal(1, g.Rows.Count);
            g["PD_ms_input", 0].Value = "95";
            g["PRI_ms_input", 0].Value = "150";
            g["QRSD_ms_input", 0].Value = "x";
            g["QT_ms_input", 0].Value = "400";
            Assert.False(page.IsDataEmpty);
            page.onSave();
        });
        Assert.Equal("95|150||400", Sql("select PD_ms_input||'|'||PRI_ms_input||'|'||QRSD_ms_input||'|'||QT_ms_input from aid03_test where CSE_code='CSE002'"));
        Assert.NotEqual("Data Saved!", Ui.Messages[Ui.Messages.Count - 1]);   // "x" is refused with a message

        // Clear leaves no PD or QT input anywhere in aid03_test, and the page reports itself empty
        // again.
        Ui.Run(() => page.onClear());
        Assert.Equal("Data Clear!", Ui.Messages[Ui.Messages.Count - 1]);
        Assert.Equal("0", Sql("select count(*) from aid03_test where PD_ms_input<>'' or QT_ms_input<>''"));
        Assert.True(Ui.Run(() => page.IsDataEmpty));
    }

    [Fact]
    public void WarningColourHoldsEachColumnToItsOwnTolerance()
    {
        var page = Open();
        // CSE001 standards: PD 97, PRI 151, QRSD 85, QT 373. PD +11 is out of ±10, QT +20 is within ±25.
        Ui.Run(() =>
        {
            var g = Grid(page);
            g["PD_ms_input", 0].Value = "108";
            g["PRI_ms_input", 0].Value = "151";
            g["QRSD_ms_input", 0].Value = "85";
            g["QT_ms_input", 0].Value = "393";
            Call(page, "onDataGridViewCellEndEdit", null, null);
            Assert.Equal(Color.Pink, g["PD_ms_input", 0].Style.BackColor);
            Assert.Equal(Color.GhostWhite, g["PRI_ms_input", 0].Style.BackColor);
            Assert.Equal(Color.GhostWhite, g["QT_ms_input", 0].Style.BackColor);
            // 399 is 26 over QT's 373, one past ±25, so the cell turns Pink.
            g["QT_ms_input", 0].Value = "399";
            Call(page, "onDataGridViewCellEndEdit", null, null);
            Assert.Equal(Color.Pink, g["QT_ms_input", 0].Style.BackColor);
        });
    }

    [Fact]
    public void CompareGivesSuccessAndFailWithReportAndExport()
    {
        var page = Open();
        // PD, PRI, QRSD on the standard; QT 40 ms off everywhere: |mean| 40 > 25.
        EnterAll(page, 0, 0, 0, 40);
        // PD, PRI and QRSD at standard pass and QT fails. Eight QT records are counted as
        // excluded, and the grid is hidden once results show.
        Ui.Run(() => page.onCompare());
        Assert.Equal("S|S|S|F", Sql("select string_agg(test_result, '|' order by sequence) from aid03_test_result_master"));
        Assert.Equal("8", Sql("select excluded_records from aid03_test_result_master where duration_code='QT_ms'"));
        Assert.False(Ui.Run(() => page.IsDataVisible));

        // The summary links each interval to its detail page, which is reached by adding
        // duration_code to the query.
        string summary = Report("?testing_master_aid=3");
        Assert.Contains("Success!", summary);
        Assert.Contains("Fail!", summary);
        Assert.Contains("&duration_code=QT_ms", summary);
        string detail = Report("?testing_master_aid=3&duration_code=QT_ms");
        Assert.Contains("Testing Result Detail:QT ms", detail);
        Assert.Contains("possible abnormal", detail);

        // The exported file holds the fail verdict and the details, but not the "Detail<a/>"
        // markup found in the summary links.
        string text = File.ReadAllText(ExportResultReport(page));
        Assert.Contains("Fail!", text);
        Assert.Contains("Testing Result Detail:PD ms", text);
        Assert.DoesNotContain("Detail<a/>", text);
    }

    [Fact]
    public void VerdictRestsOnExclusionsDeviationAndCompleteness()
    {
        var page = Open();
        // PD: 8 records 100 ms off are excluded, the rest on standard: Success. PRI alternates
        // +-12: mean near 0 but SD about 12 > 10: Fail.
        EnterAll(page, 0, 0, 0, 0);
        Ui.Run(() =>
        {
            var g = Grid(page);
            // The first 8 rows get PD 100 ms over standard. Each is stored with if_removed = 1 and
            // result_difference 100, so PD still passes.
            for (int i = 0; i < 8; i++)
                g["PD_ms_input", i].Value = (Convert.ToInt32(g["PD_ms_input", i].Value) + 100).ToString();
            for (int i = 0; i < g.Rows.Count; i++)
                g["PRI_ms_input", i].Value = (Convert.ToInt32(g["PRI_ms_input", i].Value) + (i % 2 == 0 ? 12 : -12)).ToString();
            page.onCompare();
        });
        Assert.Equal("S|F|S|S", Sql("select string_agg(test_result, '|' order by sequence) from aid03_test_result_master"));
        Assert.Equal("8", Sql("select count(*) from aid03_test_result_master_line where duration_code='PD_ms' and if_removed=1 and result_difference=100"));

        // A half-filled row is refused; a record left out gives N/A everywhere.
        Ui.Run(() => { Grid(page)["QT_ms_input", 99].Value = ""; page.onCompare(); });
        Assert.Equal("Error: the testing data is not complete", Ui.Messages[Ui.Messages.Count - 1]);
        Ui.Run(() =>
        {
            for (int c = 0; c < 4; c++) Grid(page)[c, 99].Value = "";
            page.onCompare();
        });
        Assert.Equal("N|N|N|N", Sql("select string_agg(test_result, '|' order by sequence) from aid03_test_result_master"));

        // The not-entered cell shows its own standard and tolerance, not the previous cell's.
        string summary = Report("?testing_master_aid=3");
        // The summary text from the CSE100 row up to its first "N/A" must carry CSE100's own PD
        // standard and ±10, as read from aid03_test_standard.
        int row = summary.IndexOf(">CSE100<");
        string cell = summary.Substring(row, summary.IndexOf("N/A", row) - row);
        Assert.Contains("[" + Sql("select PD_ms_standard from aid03_test_standard where CSE_code='CSE100'") + "<br/>\n±10]", cell);
    }

    [Fact]
    public void CompareWithoutTheCseDeclarationOpensTheDeclarationFormAndComputesNothing()
    {
        var page = Open();
        EnterAll(page, 0, 0, 0, 40);
        // Blanking verify_time withdraws the declaration that Open stamped.
        Ui.Run(() => DBfunc.DB_doCommand(" update verify_if_third_party_licensed set verify_time='' where check_name='CSE' "));
        string shown = "";
        // Ui.Dialog is handed each dialog. This hook records the declaration form's title and
        // closes it, and the finally block removes the hook so later tests run without it.
        Ui.Dialog = f => { if (f is ejet_form_CheckCSE_License) { shown = f.Text; f.Close(); } };
        try { Ui.Run(() => page.onCompare()); }
        finally { Ui.Dialog = null; }
        Assert.Equal("Check CSE Database License", shown);
        // Nothing is computed: every verdict stays N and the grid stays visible.
        Assert.Equal("N|N|N|N", Sql("select string_agg(test_result, '|' order by sequence) from aid03_test_result_master"));
        Assert.True(Ui.Run(() => page.IsDataVisible));
    }
}
