/*
 * Drives the CSE noise page (aid 4) in its Digital and Analog modes. It checks filtering, save,
 * clear, the 50/60 Hz noise choice, Compare and the averages stored in aid04_test_result_line.
 * Open resets the database, selects aid 4, closes any result view, loads the 50 Hz noise setting
 * and its combo, sets the CSE filter to its first entry and picks Digital through radioButton1.
 * Enter writes PD, QRSD and QT into one grid row chosen by its shown position, so which record it
 * hits depends on the current filters.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using evteRio;
using NorteVel;
using Xunit;
using static Ui;

/// <summary>The CSE noise page (form type 4, testing_master aid 4) as MainForm shows it.</summary>
public class Aid04PageTests
{
    /// <summary>Signed-in start, test aid 4 selected, Digital, 50 Hz (seed), every filter on All.</summary>
    static ejet_uu_aid_04_ctrl Open()
    {
        Ui.Run(() => { Program.IsRunDemo = false; MainForm.Instance.Show(); });   // sets DBfunc's connection
        Ui.ResetDatabase();
        Ui.Messages.Clear();
        Ui.Answer = DialogResult.Yes;
        return Ui.Run(() =>
        {
            var main = MainForm.Instance;
            main.UpdateMode();
            Field<ComboBox>(main, "comboTest").SelectedValue = 4;
            var page = Field<ejet_uu_aid_04_ctrl>(main, "ejet_uu_aid_04_ctrl1");
            page.Enabled = true;
            Call(page, "onCloseTestingResultClick", null, EventArgs.Empty);
            // The 50 Hz seed decides the listed noise codes, which are N1, N3 and N4 at 50 Hz.
            Call(page, "InitDefaultNoise50_or_60");
            Call(page, "InitNoiseCombo");
            Field<ComboBox>(page, "comb_CSE_code").SelectedIndex = 0;
            Call(page, "radioButton1_MouseDown", null, null);
            return page;
        });
    }

    static DataGridView Grid(ejet_uu_aid_04_ctrl page) { return Field<DataGridView>(page, "dataGridView1"); }

    static void Enter(ejet_uu_aid_04_ctrl page, int row, string pd, string qrsd, string qt)
    {
        var g = Grid(page);
        g["PD_ms_input", row].Value = pd;
        g["QRSD_ms_input", row].Value = qrsd;
        g["QT_ms_input", row].Value = qt;
    }

    [Fact]
    public void FiltersSaveAndClear()
    {
        var page = Open();
        Ui.Run(() =>
        {
            Assert.Equal(30, Grid(page).Rows.Count);                 // 10 records x N1, N3, N4 (50 Hz), record line 0
            Assert.True(page.IsDataEmpty);
            Call(page, "radioButton2_MouseDown", null, null);
            Assert.Equal(150, Grid(page).Rows.Count);                // record lines 1 to 5
            Field<ComboBox>(page, "comboRecordLine").SelectedValue = "3";
            Field<ComboBox>(page, "comb_CSE_code").SelectedValue = "CSE008";
            Field<ComboBox>(page, "comb_noise_code").SelectedValue = "N3";
            Assert.Equal(1, Grid(page).Rows.Count);
            Enter(page, 0, "104", "96", "382");
            Assert.False(page.IsDataEmpty);
            page.onSave();
        });
        Assert.Equal("Data Saved!", Ui.Messages[Ui.Messages.Count - 1]);
        Assert.Equal("104|96|382", Sql("select PD_ms_input||'|'||QRSD_ms_input||'|'||QT_ms_input from aid04_test where CSE_code='CSE008' and noise_code='N3' and record_line=3"));

        Ui.Run(() => page.onClear());
        Assert.Equal("0", Sql("select count(*) from aid04_test where PD_ms_input<>''"));
        Assert.True(Ui.Run(() => page.IsDataEmpty));

        // 60 Hz: N2 is offered instead of N1, and the choice is stored for the next start.
        Ui.Run(() => Call(page, "chk_Noise60_MouseDown", null, null));
        Assert.Equal("1|0", Sql("select string_agg(if_current_not_selected::text, '|' order by noise_code) from noise_code where noise_code in ('N1','N2')"));
        Assert.Equal("|N2|N3|N4", Ui.Run(() =>
        {
            var values = new System.Collections.Generic.List<string>();
            var combo = Field<ComboBox>(page, "comb_noise_code");
            foreach (object item in combo.Items) values.Add(((System.Data.DataRowView)item)["Id"].ToString());
            return string.Join("|", values);
        }));
    }

    [Fact]
    public void DigitalCompareGivesReportAndExport()
    {
        var page = Open();
        Ui.Run(() =>
        {
            var g = Grid(page);
            for (int i = 0; i < g.Rows.Count; i++)
                Enter(page, i, (100 + i / 3).ToString(), "90", "400");   // PD 100..109 over the 10 records of each noise
            page.onCompare();
        });
        Assert.Equal("30", Sql("select count(*) from aid04_test_result_line"));
        Assert.False(Ui.Run(() => page.IsDataVisible));

        string html = Report("?testing_master_aid=4");
        Assert.Contains("(Digital)", html);
        Assert.Contains("<td align='right'>104.5</td><td align='right'>3.03</td>", html);   // mean, sample SD
        Assert.Contains("Testing Result Detail", html);

        Assert.Contains("104.5", File.ReadAllText(ExportResultReport(page)));
    }

    [Fact]
    public void AnalogCompareAveragesAllFiveRecordsWhateverRecordLineIsShown()
    {
        var page = Open();
        Ui.Run(() =>
        {
            Call(page, "radioButton2_MouseDown", null, null);
            Field<ComboBox>(page, "comb_CSE_code").SelectedValue = "CSE008";
            Field<ComboBox>(page, "comb_noise_code").SelectedValue = "N3";
            Assert.Equal(5, Grid(page).Rows.Count);
            Enter(page, 0, "100", "90", "");          // half-filled row: Compare refuses
            page.onCompare();
        });
        Assert.Equal("Error: the testing data is not complete", Ui.Messages[Ui.Messages.Count - 1]);

        Ui.Run(() =>
        {
            for (int r = 0; r < 5; r++)
                Enter(page, r, (100 + 2 * r).ToString(), "90", r < 3 ? "400" : "410");
            page.onSave();
            Field<ComboBox>(page, "comb_noise_code").SelectedIndex = 0;
            Field<ComboBox>(page, "comboRecordLine").SelectedValue = "3";
            Field<ComboBox>(page, "comb_CSE_code").SelectedIndex = 0;
            page.onCompare();
        });
        Assert.Equal("30", Sql("select count(*) from aid04_test_result_line"));
        Assert.Equal("104|90|404", Sql("select PD_ms_input||'|'||QRSD_ms_input||'|'||QT_ms_input from aid04_test_result_line where CSE_code='CSE008' and noise_code='N3'"));

        // A record left out: each average is taken over the four records that hold a value.
        Ui.Run(() => DBfunc.DB_doCommand("update aid04_test set PD_ms_input='', QRSD_ms_input='', QT_ms_input='' where CSE_code='CSE008' and noise_code='N3' and record_line=5"));
        // process_step02 is called directly, without the page, to rebuild the result lines from
        // aid04_test, and the test expects it to return an empty string.
        Assert.Equal("", Ui.Run(() => aid04_test_report.process_step02()));
        Assert.Equal("103|90|402.5", Sql("select PD_ms_input||'|'||QRSD_ms_input||'|'||QT_ms_input from aid04_test_result_line where CSE_code='CSE008' and noise_code='N3'"));
        Assert.Contains("(Analog)", Report("?testing_master_aid=4"));
    }
}
