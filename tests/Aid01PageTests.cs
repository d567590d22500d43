using System;
using System.Data;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using evteRio;
using NorteVel;
using Xunit;
using static Ui;

/// <summary>The amplitude test page (form type 1, testing_master aid 1) as MainForm shows it.</summary>
public class Aid01PageTests
{
    /// <summary>Signed-in start, test aid 1 selected, lead layout off, filters on Digital / All.</summary>
    static ejet_uu_aid_01_ctrl Open()
    {
        Ui.ResetDatabase();
        Ui.Messages.Clear();
        Ui.Answer = DialogResult.Yes;
        return Ui.Run(() =>
        {
            Program.IsRunDemo = false;
            CTS_CSE_HoldingCurrentSelectedValue.test01_TableName = "aid01_test";
            var main = MainForm.Instance;
            main.Show();
            main.UpdateMode();
            Field<ComboBox>(main, "comboTest").SelectedValue = 1;
            var page = Field<ejet_uu_aid_01_ctrl>(main, "ejet_uu_aid_01_ctrl1");
            page.Enabled = true;
            Call(page, "timer1_Tick", null, EventArgs.Empty); // the reload the standard's change asks for, done now
            Call(page, "switch_datagrid_columnName");
            Call(page, "InitAmplitudeCombo");
            Field<CheckBox>(page, "checkBox_exclude").Checked = false;
            Field<RadioButton>(page, "radioDigital").Checked = true;
            Field<RadioButton>(page, "radioAnalog").Checked = false;
            Field<ComboBox>(page, "comboAnalogRecordLine").SelectedIndex = 0;
            Field<ComboBox>(page, "combAnalogResultType").SelectedIndex = 0;
            Field<ComboBox>(page, "comboWaveformRecord").SelectedIndex = 0;
            Field<ComboBox>(page, "comboAmplitude").SelectedIndex = 0;
            Call(page, "onCloseTestingResultClick", null, EventArgs.Empty);
            return page;
        });
    }

    static DataGridView Grid(ejet_uu_aid_01_ctrl page) { return Field<DataGridView>(page, "dataGridView1"); }


    /// <summary>Types each shown row's standard values (plus offset) into the grid, as a user would.</summary>
    static void TypeStandard(ejet_uu_aid_01_ctrl page, decimal offset)
    {
        DataView std = DBfunc.db_getDV(" select * from aid01_test_standard ");
        DataGridView g = Grid(page);
        for (int i = 0; i < g.Rows.Count; i++)
        {
            std.RowFilter = "wave_code='" + g["wave_code", i].Value + "' and amplitude_code='" + g["amplitude_code", i].Value + "'";
            for (int k = 1; k <= 12; k++)
            {
                string col = string.Format("lead{0:00}v", k);
                g[col, i].Value = (Convert.ToDecimal(std[0][col]) + offset).ToString();
            }
        }
    }

    [Fact]
    public void FiltersReloadMatchingRowsWithNamedHeaders()
    {
        var page = Open();
        Ui.Run(() =>
        {
            var g = Grid(page);
            Assert.Equal(187, g.Rows.Count);
            Assert.Equal(" [ANE20000] P1 amplitude", g.Rows[0].HeaderCell.Value);
            Field<RadioButton>(page, "radioAnalog").Checked = true;
            Assert.Equal(935, g.Rows.Count);
            Field<ComboBox>(page, "comboAnalogRecordLine").SelectedIndex = 3;
            Field<ComboBox>(page, "comboAmplitude").SelectedIndex = 2;
            Field<ComboBox>(page, "comboWaveformRecord").SelectedIndex = 2;
            Assert.Equal(1, g.Rows.Count);
            Assert.Equal(" [ANE20001]   [Record 3]   P2 amplitude", g.Rows[0].HeaderCell.Value);
        });
    }

    [Fact]
    public void SaveWritesBothTablesAndRefusesNonNumericInput()
    {
        var page = Open();
        Ui.Run(() =>
        {
            Assert.True(page.IsDataEmpty);
            Grid(page)["lead01v", 0].Value = "151";
            Grid(page)["lead02v", 1].Value = "abc";
            Assert.False(page.IsDataEmpty);
            page.onSave();
        });
        Assert.Equal(new[] { " At least 1 Entering Data is not numeric." }, Ui.Messages);
        Assert.Equal("151", Sql("select lead01v from aid01_test where wave_code='ANE20000' and record_line=0 and amplitude_code='P1_amplitude'"));
        Assert.Equal("151", Sql("select p1_amplitude from aid01_test_transformation where wave_code='ANE20000' and record_line=0 and lead_code='lead01v'"));
        Assert.Equal("0", Sql("select count(*) from aid01_test where lead02v<>''"));
        Ui.Messages.Clear();
        Ui.Run(() => { Grid(page)["lead02v", 1].Value = ""; page.onSave(); });
        Assert.Equal(new[] { "Data Saved!" }, Ui.Messages);
    }

    [Fact]
    public void ClearBlanksOnlyTheShownRowsAfterConfirming()
    {
        var page = Open();
        Ui.Run(() =>
        {
            Grid(page)["lead01v", 0].Value = "1";
            Grid(page)["lead01v", 20].Value = "2";
            page.onSave();
            Field<ComboBox>(page, "comboWaveformRecord").SelectedIndex = 1;
            Ui.Messages.Clear();
            page.onClear();
            Assert.True(page.IsDataEmpty);
        });
        Assert.Equal(new[] { "Confirm To Clear Current Displaying Data?", "Data Clear!" }, Ui.Messages);
        Assert.Equal("1", Sql("select count(*) from aid01_test where lead01v<>''"));
        Assert.Equal("2", Sql("select lead01v from aid01_test where lead01v<>''"));
        Assert.Equal("1", Sql("select count(*) from aid01_test_transformation where t_amplitude<>''"));
    }

    [Fact]
    public void SwitchShowsTheDataByLeadAndSavesBothTables()
    {
        var page = Open();
        Ui.Run(() =>
        {
            Grid(page)["lead01v", 0].Value = "151";
            Call(page, "onSwitchCoulmnRowClick", null, EventArgs.Empty);
            var g = Grid(page);
            Assert.Equal(204, g.Rows.Count);
            Assert.Equal(" [ANE20000] I", g.Rows[0].HeaderCell.Value);
            Assert.Equal("151", g["lead01v", 0].Value);
            g["lead02v", 0].Value = "99";
            page.onSave();
            Call(page, "onSwitchCoulmnRowClick", null, EventArgs.Empty);
        });
        Assert.Equal("99", Sql("select lead01v from aid01_test where wave_code='ANE20000' and record_line=0 and amplitude_code='P2_amplitude'"));
        Assert.Equal("99", Sql("select p2_amplitude from aid01_test_transformation where wave_code='ANE20000' and record_line=0 and lead_code='lead01v'"));
    }

    [Fact]
    public void AbnormalValuesTurnPinkAfterTheDeclaration()
    {
        var page = Open();
        DeclareCts();
        Ui.Run(() =>
        {
            var g = Grid(page);
            g["lead01v", 0].Value = "500";
            g["lead07v", 0].Value = "150";
            Field<CheckBox>(page, "chk_warning_color").Checked = true;
            Assert.Equal("Pink", g["lead01v", 0].Style.BackColor.Name);
            Assert.Equal("GhostWhite", g["lead07v", 0].Style.BackColor.Name);
            Assert.Equal("LightBlue", g["lead02v", 0].Style.BackColor.Name);
            Call(page, "onSwitchCoulmnRowClick", null, EventArgs.Empty);
            Assert.Equal("Pink", g["lead01v", 0].Style.BackColor.Name);
            Assert.Equal("GhostWhite", g["lead01v", 6].Style.BackColor.Name);
            Call(page, "onSwitchCoulmnRowClick", null, EventArgs.Empty);
            Field<CheckBox>(page, "chk_warning_color").Checked = false;
        });
    }

    [Fact]
    public void CompareRefusesIncompleteData()
    {
        var page = Open();
        DeclareCts();
        Ui.Messages.Clear();
        Ui.Run(() => { Grid(page)["lead01v", 0].Value = "150"; page.onCompare(); });
        Assert.Equal(new[] { "Error: the testing data is not complete" }, Ui.Messages);
        Assert.True(Ui.Run(() => page.IsDataVisible));
    }

    [Fact]
    public void CompareWithStandardValuesPassesAndTheServerReportsIt()
    {
        var page = Open();
        DeclareCts();
        Ui.Messages.Clear();
        Ui.Run(() => { TypeStandard(page, 0); page.onCompare(); });
        Assert.Empty(Ui.Messages);
        Assert.False(Ui.Run(() => page.IsDataVisible));
        Assert.Equal("S/204/202/0/2/100", Sql("select test_result||'/'||total_tested_records||'/'||pass_records||'/'||fail_records||'/'||excluded_records||'/'||pass_rate from aid01_test_result_master where record_line=0 and amplitude_code='T_amplitude'"));
        string summary = Report("?testing_master_aid=1");
        Assert.Contains("Success!", summary);
        Assert.DoesNotContain("Fail!", summary);
        string detail = Report("?testing_master_aid=1&amplitude_code=T_amplitude&record_line=0");
        Assert.Contains("Testing Result Detail:T amplitude", detail);
        Assert.Contains("<td align='right'>ANE20000</td>", detail);
    }

    [Fact]
    public void CompareDecidesByTheRangeAndFailsPastIt()
    {
        var page = Open();
        DeclareCts();
        Ui.Run(() =>
        {
            TypeStandard(page, 0);
            for (int k = 0; k < 3; k++)
            {
                Grid(page)[k, 0].Value = "175";
                Grid(page)[k, 1].Value = "126";
            }
            page.onCompare();
        });
        Assert.Equal("S/204/202/0/2/100", Sql("select test_result||'/'||total_tested_records||'/'||pass_records||'/'||fail_records||'/'||excluded_records||'/'||pass_rate from aid01_test_result_master where record_line=0 and amplitude_code='P1_amplitude'"));
        Assert.Equal("F/204/201/1/2/99", Sql("select test_result||'/'||total_tested_records||'/'||pass_records||'/'||fail_records||'/'||excluded_records||'/'||pass_rate from aid01_test_result_master where record_line=0 and amplitude_code='P2_amplitude'"));
        Assert.Contains("Fail!", Report("?testing_master_aid=1"));
    }

    [Fact]
    public void ExcludedLeadsNeedEveryOtherLeadToPass()
    {
        var page = Open();
        DeclareCts();
        Ui.Run(() =>
        {
            TypeStandard(page, 0);
            for (int k = 0; k < 12; k++)
                Grid(page)[k, 0].Value = "";
            Grid(page)["lead03v", 1].Value = "";
            Field<CheckBox>(page, "checkBox_exclude").Checked = true;
            page.onCompare();
        });
        Assert.Equal("N/128/128/0/0/95", Sql("select test_result||'/'||total_tested_records||'/'||pass_records||'/'||fail_records||'/'||excluded_records||'/'||pass_rate from aid01_test_result_master where record_line=0 and amplitude_code='P1_amplitude'"));
        Assert.Equal("S/136/134/0/2/100", Sql("select test_result||'/'||total_tested_records||'/'||pass_records||'/'||fail_records||'/'||excluded_records||'/'||pass_rate from aid01_test_result_master where record_line=0 and amplitude_code='P2_amplitude'"));
        Assert.Contains("background-color:#CCCCCC", Report("?testing_master_aid=1"));
    }

    [Fact]
    public void IndividualMethodIHonoursTheExclusion()
    {
        var page = Open();
        DeclareCts();
        Ui.Run(() =>
        {
            Field<RadioButton>(page, "radioAnalog").Checked = true;
            TypeStandard(page, 0);
            Field<ComboBox>(page, "combAnalogResultType").SelectedIndex = 1;
            Field<CheckBox>(page, "checkBox_exclude").Checked = true;
            page.onCompare();
        });
        Assert.Equal("S/680/408/0/272/100", Sql("select test_result||'/'||total_tested_records||'/'||pass_records||'/'||fail_records||'/'||excluded_records||'/'||pass_rate from aid01_test_result_master where record_line=0 and amplitude_code='P1_amplitude'"));
    }

    [Fact]
    public void ExportWritesTheReportWithEachRecordOfMethodII()
    {
        var page = Open();
        DeclareCts();
        Ui.Run(() =>
        {
            Field<RadioButton>(page, "radioAnalog").Checked = true;
            TypeStandard(page, 0);
            Field<ComboBox>(page, "combAnalogResultType").SelectedIndex = 2;
            page.onCompare();
        });
        Ui.Messages.Clear();
        string file = ExportResultReport(page);
        Assert.Equal(new[] { "Testing Result has been exported!" }, Ui.Messages);
        Assert.StartsWith("MivoZaIEC 60601-2-25:2011 CTS Amplitudes (Analog)", Path.GetFileName(file));
        Assert.EndsWith(".rtf", file);
        string text = File.ReadAllText(file);
        Assert.Contains("Testing Result Summary (Analog Individual Method II)", text);
        Assert.Contains("ANE20000 [Record 5]", text);
        Assert.DoesNotContain("[Record 0]", text);
    }
}
