/*
 * Drives the aid 2 page of MainForm through its own handlers and checks the results both on screen
 * and in the tables behind it. Page resets the database, opens the page in the layout with one
 * duration per row, and returns it. Type then fills both grids from the standard tables plus a
 * fixed offset, so each expected stored value is a standard plus that offset. Compare chains
 * typing, saving and comparing, and hands back the summary report HTML. The layout name
 * test02_TableName is a static field, so every test first sets it back through Page before it
 * switches layouts itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using NorteVel;
using Xunit;
using static Ui;

public class Aid02PageTests
{
    /// <summary>Opens the main window on test aid 2 (signed-in state) and returns its page.</summary>
    static ejet_uu_aid_02_ctrl Page()
    {
        Ui.ResetDatabase();
        return Ui.Run(() =>
        {
            Program.IsRunDemo = false;
            // The name lives in a static field, so it is set back here before the page opens;
            // otherwise a layout switch made in an earlier test would carry over.
            CTS_CSE_HoldingCurrentSelectedValue.test02_TableName = "aid02_test_PartTwo";
            MainForm.Instance.Show();
            MainForm.Instance.UpdateMode();
            // Choosing 2 in the main window's test combo brings up this page; the two private
            // calls after it build the grid columns and the duration choices.
            Field<ComboBox>(MainForm.Instance, "comboTest").SelectedValue = 2;
            var p = Field<ejet_uu_aid_02_ctrl>(MainForm.Instance, "ejet_uu_aid_02_ctrl1");
            Call(p, "switch_datagrid_columnName");
            Call(p, "InitDurationCombo");
            return p;
        });
    }

    /// <summary>Types the standard value plus offset into every shown input cell of both grids.</summary>
    static void Type(ejet_uu_aid_02_ctrl p, decimal offset)
    {
        // Grid 1 holds one row per wave_code with four interval inputs. Each input is set to the
        // matching *_standard column of aid02_test_standard_PartOne plus offset, read from the
        // first standard row left by the RowFilter.
        var g1 = Field<DataGridView>(p, "dataGridView1");
        var s1 = evteRio.DBfunc.db_getDV(" select * from aid02_test_standard_PartOne ");
        string[] c1 = { "PD_ms", "PRI_ms", "QRSD_ms", "QT_ms" };
        foreach (DataGridViewRow r in g1.Rows)
        {
            s1.RowFilter = "wave_code='" + r.Cells["wave_code"].Value + "'";
            foreach (string c in c1)
                r.Cells[c + "_input"].Value = (Convert.ToDecimal(s1[0][c + "_standard"]) + offset).ToString();
        }
        var g2 = Field<DataGridView>(p, "dataGridView2");
        var s2 = evteRio.DBfunc.db_getDV(" select * from aid02_test_standard_PartTwo ");
        // Any table name other than the one Page sets means the lead layout is shown. There each
        // row is one lead of one wave with three columns, Q, R and S duration; the default layout
        // has one duration per row across twelve lead columns.
        bool lead = CTS_CSE_HoldingCurrentSelectedValue.test02_TableName != "aid02_test_PartTwo";
        foreach (DataGridViewRow r in g2.Rows)
        {
            string code = r.Cells["duration_code"].Value.ToString();
            // Input cells are addressed by position, so the first 3 or 12 columns must be the
            // inputs in this order.
            for (int i = 0; i < (lead ? 3 : 12); i++)
            {
                // d is the duration to look up and l the lead whose standard column is read. In
                // the default layout, i = 4 gives d = the row's duration_code and l = "lead05v",
                // which reads lead05v_standard. In the lead layout, i = 1 gives d = "R_duration"
                // and l = the lead held in the row's duration_code cell.
                string d = lead ? new[] { "Q_duration", "R_duration", "S_duration" }[i] : code;
                string l = lead ? code : string.Format("lead{0:00}v", i + 1);
                s2.RowFilter = "wave_code='" + r.Cells["wave_code2"].Value + "' and duration_code='" + d + "'";
                r.Cells[i].Value = (Convert.ToDecimal(s2[0][l + "_standard"]) + offset).ToString();
            }
        }
    }

    [Fact]
    public void SaveWritesTypedValuesAndRefusesInvalidInput()
    {
        var p = Page();
        Ui.Messages.Clear();
        Ui.Run(() =>
        {
            // Every cell is typed at standard + 1 and then one PRI cell is spoiled. The assertions
            // show that save reports the non-numeric cell yet still stores the other values, and
            // the spoiled one is left empty; the stored PD of 106 is ANE20000's standard plus 1.
            Type(p, 1);
            Field<DataGridView>(p, "dataGridView1")["PRI_ms_input", 0].Value = "abc";
            p.onSave();
        });
        Assert.Contains(" At least 1 Entering Data is not numeric.", Ui.Messages);
        Assert.Equal("106", Sql(" select PD_ms_input from aid02_test_PartOne where wave_code='ANE20000' and record_line=0 "));
        Assert.Equal("", Sql(" select PRI_ms_input from aid02_test_PartOne where wave_code='ANE20000' and record_line=0 "));
        // The same lead 7 Q value is read from both the duration-per-row table and the per-lead
        // transformation table, so a single save writes both.
        Assert.Equal("23", Sql(" select lead07v from aid02_test_PartTwo where wave_code='ANE20000' and record_line=0 and duration_code='Q_duration' "));
        Assert.Equal("23", Sql(" select Q_duration from aid02_test_PartTwo_transformation where wave_code='ANE20000' and record_line=0 and lead_code='lead07v' "));
    }

    [Fact]
    public void ClearBlanksShownRowsInBothLayouts()
    {
        var p = Page();
        Ui.Run(() => { Type(p, 1); p.onSave(); });
        Ui.Messages.Clear();
        // Clear acts on the grid of the selected tab, so each grid is cleared in turn; tab 1 holds
        // grid 2, and clearing it is checked here on lead01v.
        Ui.Run(() => { Field<TabControl>(p, "tabControl1").SelectedIndex = 1; p.onClear(); });
        Assert.Equal("Data Clear!", Ui.Messages[Ui.Messages.Count - 1]);
        Assert.Equal("0", Sql(" select count(*) from aid02_test_PartTwo where record_line=0 and lead01v<>'' "));
        // In the lead layout the values are typed at standard + 2, saved and cleared; the next two
        // assertions show that this clear blanks both tables.
        Ui.Run(() => { Call(p, "onSwitchCoulmnRowClick", p, EventArgs.Empty); Type(p, 2); p.onSave(); p.onClear(); });
        Assert.Equal("0", Sql(" select count(*) from aid02_test_PartTwo_transformation where record_line=0 and R_duration<>'' "));
        Assert.Equal("0", Sql(" select count(*) from aid02_test_PartTwo where record_line=0 and lead05v<>'' "));
        Ui.Run(() => { Field<TabControl>(p, "tabControl1").SelectedIndex = 0; p.onClear(); });
        Assert.Equal("0", Sql(" select count(*) from aid02_test_PartOne where record_line=0 and QT_ms_input<>'' "));
        // IsDataEmpty is read only after both grids, in both layouts, have been cleared.
        Assert.True(Ui.Run(() => p.IsDataEmpty));
    }

    [Fact]
    public void LeadLayoutShowsQrsPerLeadAndSaveWritesBothTables()
    {
        var p = Page();
        Ui.Run(() =>
        {
            Call(p, "onSwitchCoulmnRowClick", p, EventArgs.Empty);
            var g2 = Field<DataGridView>(p, "dataGridView2");
            // After the switch, the first column is Q duration and grid 2 holds 17 rows per lead
            // for all 12 leads.
            Assert.Equal("Q duration", g2.Columns[0].HeaderText);
            Assert.Equal(12 * 17, g2.Rows.Count);
            Type(p, 3);
            Assert.False(p.IsDataEmpty);
            p.onSave();
        });
        // 55 is ANE20000's lead 5 R standard plus the offset of 3, and the one save puts it in
        // both tables.
        Assert.Equal("55", Sql(" select lead05v from aid02_test_PartTwo where wave_code='ANE20000' and record_line=0 and duration_code='R_duration' "));
        Assert.Equal("55", Sql(" select R_duration from aid02_test_PartTwo_transformation where wave_code='ANE20000' and record_line=0 and lead_code='lead05v' "));
        // One lead shown: 17 rows, not whole blocks of 12, and Compare still runs.
        DeclareCts();
        // IsDataVisible turns false once Compare has produced results, which is how the next
        // assertion shows that Compare ran.
        Ui.Run(() => { Field<ComboBox>(p, "comboDurationCode").SelectedValue = "lead05v"; p.onCompare(); });
        Assert.False(Ui.Run(() => p.IsDataVisible));
    }

    [Fact]
    public void WarningColourMarksOnlyValuesOutsideTolerance()
    {
        var p = Page();
        DeclareCts();
        Ui.Run(() =>
        {
            // With warning colours on, every cell is first typed at its standard, so only the
            // three edited cells can fall outside tolerance.
            Field<CheckBox>(p, "chk_warning_color").Checked = true;
            Type(p, 0);
            var g1 = Field<DataGridView>(p, "dataGridView1");
            var g2 = Field<DataGridView>(p, "dataGridView2");
            g1["QT_ms_input", 0].Value = "419";  // standard 406, tolerance 12
            g1["QRSD_ms_input", 0].Value = "110"; // standard 104, tolerance 6
            g2["lead02v", 0].Value = "29";       // standard 22, tolerance 6
            // QT 419 is 13 over 406, beyond 12, so it turns Pink. QRSD 110 is exactly 6 over 104
            // and stays GhostWhite, so a difference equal to the tolerance counts as within.
            // lead02v 29 is 7 over 22 and turns Pink.
            p.onSave();
            // Colours are checked after the grids are reloaded from the saved data.
            Call(p, "LoadGridViewData");
            Assert.Equal(Color.Pink, g1["QT_ms_input", 0].Style.BackColor);
            Assert.Equal(Color.GhostWhite, g1["QRSD_ms_input", 0].Style.BackColor);
            // The aid key column keeps the normal colour even in a row that holds a Pink cell.
            Assert.Equal(Color.GhostWhite, g1["aid", 0].Style.BackColor);
            Assert.Equal(Color.Pink, g2["lead02v", 0].Style.BackColor);
            Assert.Equal(Color.GhostWhite, g2["lead01v", 0].Style.BackColor);
            // After the switch to the lead layout, the same lead II Q value sits in column 0 of
            // row 1 and is still Pink.
            Call(p, "onSwitchCoulmnRowClick", p, EventArgs.Empty);
            Assert.Equal(Color.Pink, g2[0, 1].Style.BackColor);      // ANE20000 lead II, Q
            Assert.Equal(Color.GhostWhite, g2[0, 0].Style.BackColor);
            Assert.Equal(Color.GhostWhite, g2["aid2", 0].Style.BackColor);
            // MainForm.Instance is one shared window, so the checkbox is turned off again for the
            // tests that follow.
            Field<CheckBox>(p, "chk_warning_color").Checked = false;
        });
    }

    /// <summary>
    /// Sets the exclude checkbox, types both grids at standard + offset, applies the optional edit
    /// to grid 2, saves, compares and returns the aid 2 summary report. The edit comes before
    /// onSave, so it is both stored and compared.
    /// </summary>
    static string Compare(ejet_uu_aid_02_ctrl p, decimal offset, bool exclude, Action<DataGridView> edit = null)
    {
        DeclareCts();
        Ui.Messages.Clear();
        Ui.Run(() =>
        {
            Field<CheckBox>(p, "checkBox_exclude").Checked = exclude;
            Type(p, offset);
            if (edit != null) edit(Field<DataGridView>(p, "dataGridView2"));
            p.onSave();
            p.onCompare();
        });
        return Report("?testing_master_aid=2");
    }

    [Fact]
    public void ComparePassesWithinStandardAndReportShowsDetails()
    {
        var p = Page();
        string html = Compare(p, 1, false);
        Assert.False(Ui.Run(() => p.IsDataVisible));
        // Splitting on "Success!" yields one more piece than there are matches. The 7 matches are
        // one pass for each of PD, PRI, QRSD and QT and for each of the Q, R and S durations.
        Assert.Equal(7, html.Split(new[] { "Success!" }, StringSplitOptions.None).Length - 1);
        Assert.Contains("CTS Global Intervals", html);
        Assert.Contains("duration_code=QT_ms&record_line=0", html);
        // The QT detail page shows 407, which is the QT standard of 406 plus the offset of 1.
        string detail = Report("?testing_master_aid=2&duration_code=QT_ms&record_line=0");
        Assert.Contains("407", detail);
        Assert.Equal("S", Sql(" select test_result from aid02_test_result_master where duration_code='R_duration' and record_line=0 "));
    }

    [Fact]
    public void CompareFailsOutsideStandardAndRefusesIncompleteData()
    {
        var p = Page();
        // An offset of 13 lies outside the tolerances, so both an interval (PD) and a duration (S)
        // fail.
        Compare(p, 13, false);
        Assert.Equal("F", Sql(" select test_result from aid02_test_result_master where duration_code='PD_ms' and record_line=0 "));
        Assert.Equal("F", Sql(" select test_result from aid02_test_result_master where duration_code='S_duration' and record_line=0 "));
        // The result view is closed and one PD cell of row 2 is blanked, so the next Compare meets
        // incomplete data and refuses.
        Ui.Run(() => { Call(p, "onCloseTestingResultClick", p, EventArgs.Empty); Field<DataGridView>(p, "dataGridView1")["PD_ms_input", 2].Value = ""; p.onCompare(); });
        Assert.Contains("Error: the testing data is not complete", Ui.Messages);
    }

    [Fact]
    public void ExcludedLeadsLeaveCompareAndReport()
    {
        var p = Page();
        // Leads III..aVF far off: with the exclusion they no longer count.
        string html = Compare(p, 1, true, g => { foreach (DataGridViewRow r in g.Rows) r.Cells[3].Value = "500"; });
        Assert.Contains("Success!", html);
        // 136 equals 17 rows per lead times the 8 leads left once four are excluded. The far-off
        // column is among the excluded leads, so Q passes.
        Assert.Equal("136", Sql(" select total_should_tested_records from aid02_test_result_master where duration_code='Q_duration' and record_line=0 "));
        Assert.Equal("S", Sql(" select test_result from aid02_test_result_master where duration_code='Q_duration' and record_line=0 "));
        // Unchecked again because the window is shared with the later tests.
        Ui.Run(() => Field<CheckBox>(p, "checkBox_exclude").Checked = false);
    }

    [Fact]
    public void OutliersAreExcludedAndMeanAndStdDecide()
    {
        var p = Page();
        // One lead 1 Q value is set far from its standard. It is marked if_removed, and Q still
        // passes without it.
        Compare(p, 1, false, g => g["lead01v", 0].Value = "60");
        Assert.Equal("1", Sql(" select if_removed from aid02_test_result_master_line where wave_code='ANE20000' and duration_code='Q_duration' and lead_code=1 and record_line=0 "));
        Assert.Equal("S", Sql(" select test_result from aid02_test_result_master where duration_code='Q_duration' and record_line=0 "));
        // Differences of +11 and -11 in turn: mean 0.65, STD above QRSD's 10 but below PD's 15.
        Compare(p, 0, false, g => { });
        Ui.Run(() =>
        {
            var g = Field<DataGridView>(p, "dataGridView1");
            // PD and QRSD move by +11 on even rows and by -11 on odd rows. Compare then runs again
            // on the grid without a separate save.
            for (int r = 0; r < g.Rows.Count; r++)
                foreach (string c in new[] { "PD_ms_input", "QRSD_ms_input" })
                    g[c, r].Value = (Convert.ToDecimal(g[c, r].Value) + (r % 2 == 0 ? 11 : -11)).ToString();
            Call(p, "onCloseTestingResultClick", p, EventArgs.Empty);
            p.onCompare();
        });
        Assert.Equal("S", Sql(" select test_result from aid02_test_result_master where duration_code='PD_ms' and record_line=0 "));
        Assert.Equal("F", Sql(" select test_result from aid02_test_result_master where duration_code='QRSD_ms' and record_line=0 "));
    }

    [Fact]
    public void ExportWritesTheReportFile()
    {
        var p = Page();
        Compare(p, 1, false);
        // ExportResultReport returns the path of the file it wrote, and that file holds the report
        // title.
        Assert.Contains("CTS Global Intervals", File.ReadAllText(ExportResultReport(p)));
    }
}
