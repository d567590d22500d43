/*
 * Drives the program's data import and export through its own forms on the Ui thread. Buttons are
 * pressed by invoking their OnClick, and private fields are filled by reflection, so no dialog
 * needs to be shown. Each test resets the database and picks a test in the main window. Results
 * are read back as comma-joined rows from Dump and as message-box texts that Ui records in
 * Messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evteRio;
using NorteVel;
using Xunit;
using static Ui;

public class DataImportTests
{
    /// <summary>Clicks a form's button without showing the form.</summary>
    static void Click(Form form, string button) =>
        typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Button>(form, button), new object[] { EventArgs.Empty });

    static void Start(int test)
    {
        Ui.ResetDatabase();
        Ui.Messages.Clear();
        Ui.Run(() =>
        {
            // This is cleared before Show and UpdateMode, so both run with the non-demo setting.
            Program.IsRunDemo = false;
            MainForm.Instance.Show();
            MainForm.Instance.UpdateMode();
            // The test is set through SelectedValue, so 1 or 2 must match the combo box's bound
            // values rather than a list position.
            Field<ComboBox>(MainForm.Instance, "comboTest").SelectedValue = test;
        });
    }

    static string Dump(string sql) => Ui.Run(() =>
    {
        // Each row becomes its values joined by commas, and rows are joined by newlines. A
        // one-cell query therefore yields just that value, for example "112".
        var dv = DBfunc.db_getDV(sql);
        var rows = new List<string>();
        foreach (System.Data.DataRowView r in dv)
            rows.Add(string.Join(",", r.Row.ItemArray.Select(v => v.ToString())));
        return string.Join("\n", rows);
    });

    /// <summary>
    /// There is one query per input table, each ordered by aid, so the Dump text from before export
    /// and after reimport can be compared string for string.
    /// </summary>
    static readonly string[] Inputs =
    {
        "select wave_code, record_line, amplitude_code, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v from aid01_test order by aid",
        "select wave_code, record_line, PD_ms_input, PRI_ms_input, QRSD_ms_input, QT_ms_input from aid02_test_PartOne order by aid",
        "select wave_code, record_line, duration_code, lead01v, lead02v, lead03v, lead04v, lead05v, lead06v, lead07v, lead08v, lead09v, lead10v, lead11v, lead12v from aid02_test_PartTwo order by aid",
        "select CSE_code, PD_ms_input, PRI_ms_input, QRSD_ms_input, QT_ms_input from aid03_test order by aid",
        "select CSE_code, noise_code, record_line, PD_ms_input, QRSD_ms_input, QT_ms_input from aid04_test order by aid",
    };

    static string Export(string folder)
    {
        Directory.CreateDirectory(folder);
        // The folder dialog's SelectedPath is preset and the dialog is answered OK, so the export
        // lands in the given folder.
        Ui.RunAnsweringOk(() =>
        {
            Field<FolderBrowserDialog>(MainForm.Instance, "folderBrowserDialogExport").SelectedPath = folder;
            Click(MainForm.Instance, "btnExportTestingData");
        });
        // Single() requires exactly one NorteVel-Backup folder, which is why each caller passes a
        // fresh folder.
        return Directory.GetDirectories(folder, "NorteVel-Backup*").Single();
    }

    static void Import(string button, string file, string recordLine = "0") => Ui.Run(() =>
    {
        using (var form = new ejet_form_DataImport())
        {
            Field<TextBox>(form, "txt_file_name").Text = file;
            // The record line defaults to "0". The analog CTS files pass 1 to 5 instead.
            Field<ComboBox>(form, "comb_record_line").Text = recordLine;
            Click(form, button);
        }
    });

    /// <summary>
    /// This gives the wave name followed by values-1 copies of v. For example, Cts("ANE20000", 161,
    /// "5") has 161 fields in all.
    /// </summary>
    static string Cts(string wave, int values, string v) => wave + "," + string.Join(",", Enumerable.Repeat(v, values - 1));

    /// <summary>
    /// In each row, the check query returns one stored value taken from the good file, for example
    /// PD 112 from the second field of CSE001.
    /// </summary>
    public static IEnumerable<object[]> Kinds()
    {
        // button, record line, good file, its check (sql, value), bad file (a good line, then a bad code), its message
        yield return new object[] { "btn_import_CSE", "0", "CSE001,112,160,98,380\r\n",
            "select PD_ms_input from aid03_test where CSE_code='CSE001'", "112",
            "CSE001,1,1,1,1\r\nCSE999,1,1,1,1\r\n", " [CSE999] Invalid CSE waveform number!!" };
        // a 161-value line leaves J alone, and a 173-value line after it still takes J
        yield return new object[] { "btn_import_CTS", "3", Cts("ANE20000", 161, "5") + "\r\n" + Cts("ANE20001", 173, "7") + "\r\n",
            "select string_agg(lead12v, '/' order by wave_code) from aid01_test where record_line=3 and amplitude_code='J_amplitude' and wave_code in ('ANE20000','ANE20001')", "/7",
            Cts("ANE20001", 173, "1") + "\r\n" + Cts("XYZ20000", 173, "1") + "\r\n", " [XYZ20000] Unknown waveform name. (Don't need to test CAL20502 and CAL40000.)" };
        yield return new object[] { "btn_import_CSE_Noise", "0", "CSE008,N3,2,104,96,382\r\n",
            "select PD_ms_input from aid04_test where CSE_code='CSE008' and noise_code='N3' and record_line=2", "104",
            "CSE008,N3,2,1,1,1\r\nCSE008,N3,1.5,1,1,1\r\n", " [1.5] Invalide test code! Valid test code is 0~5. 0 is tested by digital signal. 1~5 is tested by analog signal." };
    }

    [Theory]
    [MemberData(nameof(Kinds))]
    public void ImportTakesAGoodFileAndRefusesABadCode(string button, string recordLine, string good, string sql, string value, string bad, string message)
    {
        Start(1);
        string file = Path.GetTempFileName();
        File.WriteAllText(file, good);
        Import(button, file, recordLine);
        // The good files end every line with CRLF, so splitting on '\n' gives one piece more than
        // there are lines. For example, 2 lines give 3 pieces, hence the -1.
        Assert.Equal(good.Split('\n').Length - 1 + " rows of data imported!", Ui.Messages.Last());
        Assert.Equal(value, Dump(sql));

        File.WriteAllText(file, bad);
        Import(button, file, recordLine);
        Assert.Equal(message, Ui.Messages.Last());
        Assert.Equal(value, Dump(sql)); // nothing from the bad file is saved
    }

    [Fact]
    public void ImportOfAnEmptyFileFindsNoValidRows()
    {
        Start(1);
        string file = Path.GetTempFileName();
        // A file holding only a line break has no data row, and each CSE importer reports that
        // rather than a zero count.
        File.WriteAllText(file, "\r\n");
        Import("btn_import_CSE", file);
        Import("btn_import_CSE_Noise", file);
        // Comparing the whole list also proves that no other message box appeared.
        Assert.Equal(new[] { "No Valid Rows Data Were Found!", "No Valid Rows Data Were Found!" }, Ui.Messages);
    }

    [Fact]
    public void ExportThenImportRestoresTheTestingData()
    {
        Start(1);
        // The updates write distinctive values, some negative or fractional, and leave every fifth
        // aid untouched. This checks the round trip on more than the seed data.
        Ui.Run(() => DBfunc.DB_doCommandS(new[]
        {
            "update aid01_test set lead01v = (aid % 7 * 1.5)::text, lead07v = (-aid)::text, lead12v = aid::text where aid % 5 > 0",
            "update aid02_test_PartOne set PD_ms_input = aid::text, QT_ms_input = (400 + aid)::text",
            "update aid02_test_PartTwo set lead01v = (aid % 9)::text, lead12v = '12.25'",
            "update aid03_test set PD_ms_input = aid::text, QRSD_ms_input = '96'",
            "update aid04_test set PD_ms_input = aid::text, QT_ms_input = '380.5'",
        }));
        var before = Inputs.Select(Dump).ToArray();
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        string dir = Export(folder);

        // The database goes back to its seed rows, so only the import can restore the updated
        // values.
        Ui.ResetDatabase();
        Import("btn_import_CSE", dir + "/CSE.txt");
        Import("btn_import_CTS", dir + "/CTS_Digital.txt");
        for (int i = 1; i <= 5; i++)
            Import("btn_import_CTS", dir + "/CTS_Analog_Line" + i + ".txt", i.ToString());
        Import("btn_import_CSE_Noise", dir + "/CSE_Noise.txt");

        // Skip(1) leaves out the message recorded during the export. The counts are 100 CSE rows,
        // 17 for each CTS file (digital plus five analog lines) and 240 noise rows.
        Assert.Equal(new[] { "100 rows of data imported!", "17 rows of data imported!", "17 rows of data imported!",
            "17 rows of data imported!", "17 rows of data imported!", "17 rows of data imported!", "17 rows of data imported!",
            "240 rows of data imported!" }, Ui.Messages.Skip(1));
        Assert.Equal(before, Inputs.Select(Dump).ToArray());
        Ui.Wait(2000); // the amplitude page reloads through its reload flag
        Directory.Delete(folder, true);
        // The expected 1.5 is what the update wrote for aid 1, since 1 % 7 * 1.5 = 1.5 and 1 % 5 >
        // 0.
        Assert.Equal("1.5", Ui.Run(() => ((System.Data.DataView)Field<DataGridView>(Field<Control>(MainForm.Instance, "ejet_uu_aid_01_ctrl1"), "dataGridView1").DataSource)[0]["lead01v"].ToString()));
    }

    [Fact]
    public void CompareIsEnabledOnceThePageHasLoadedAnImport()
    {
        Start(2);
        var compare = Ui.Run(() => Field<Button>(MainForm.Instance, "btnCompare"));
        Ui.Wait(2000);
        // Even after waiting, Compare is still disabled before anything is imported for test 2.
        Assert.False(Ui.Run(() => compare.Enabled));
        string file = Path.GetTempFileName();
        // One 173-value line per wave code, in sequence order, makes a complete CTS file.
        File.WriteAllLines(file, Dump("select wave_code from wave_code order by sequence").Split('\n').Select(w => Cts(w, 173, "5")));
        DeclareCts();
        Import("btn_import_CTS", file);
        Ui.Wait(2000); // the page reloads through its reload flag
        Assert.True(Ui.Run(() => compare.Enabled));
        Ui.Run(() => compare.PerformClick());
        Assert.Contains("IEC 60601-2-25:2011 CTS Intervals and Durations", Report("?testing_master_aid=2"));
    }

    [Fact]
    public void StandardDataPassesCompare()
    {
        Start(1);
        DeclareCts();
        Ui.Run(() =>
        {
            // The form is created but never shown; only its build button is pressed.
            Click(new ejet_form_Interior_TestOnly(), "btn_build_std_test_data");
        });
        Assert.Equal("Standard test data has been written to record lines 0~5!", Ui.Messages.Last());
        Ui.Wait(2000); // the pages reload through their reload flags
        Ui.Run(() => ((IPageControl)Field<Control>(MainForm.Instance, "ejet_uu_aid_01_ctrl1")).onCompare());
        Ui.Run(() => Field<ComboBox>(MainForm.Instance, "comboTest").SelectedValue = 2);
        Ui.Run(() => ((IPageControl)Field<Control>(MainForm.Instance, "ejet_uu_aid_02_ctrl1")).onCompare());
        // The distinct results aggregate to exactly "S" only when every record-line-0 result is S.
        // Any other result would add a comma-separated entry.
        Assert.Equal("S", Dump("select string_agg(distinct test_result, ',') from aid01_test_result_master where record_line=0"));
        Assert.Equal("S", Dump("select string_agg(distinct test_result, ',') from aid02_test_result_master where record_line=0"));
    }
}
