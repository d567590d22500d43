using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evteRio;
using NorteVel;
using Xunit;

public class DataImportTests
{
    static T Field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    static void Start(int test)
    {
        Ui.ResetDatabase();
        Ui.Messages.Clear();
        Ui.Run(() =>
        {
            Program.IsRunDemo = false;
            MainForm.Instance.Show();
            MainForm.Instance.UpdateMode();
            Field<ComboBox>(MainForm.Instance, "comboTest").SelectedValue = test;
        });
    }

    static string Dump(string sql) => Ui.Run(() =>
    {
        var dv = DBfunc.db_getDV(sql);
        var rows = new List<string>();
        foreach (System.Data.DataRowView r in dv)
            rows.Add(string.Join(",", r.Row.ItemArray.Select(v => v.ToString())));
        return string.Join("\n", rows);
    });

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
        Ui.Run(() =>
        {
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Text == "Browse For Folder") f.DialogResult = DialogResult.OK;
            };
            t.Start();
            Field<FolderBrowserDialog>(MainForm.Instance, "folderBrowserDialogExport").SelectedPath = folder;
            MainForm.Instance.GetType().GetMethod("onExportTestingDataClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(MainForm.Instance, new object[] { null, EventArgs.Empty });
            t.Stop();
        });
        return Directory.GetDirectories(folder, "NorteVel-Backup*").Single();
    }

    static void Import(string button, string file, string recordLine = "0") => Ui.Run(() =>
    {
        using (var form = new ejet_form_DataImport())
        {
            Field<TextBox>(form, "txt_file_name").Text = file;
            form.Show();
            Field<ComboBox>(form, "comb_record_line").Text = recordLine;
            Field<Button>(form, button).PerformClick();
        }
    });

    [Fact]
    public void ExportThenImportRestoresTheTestingData()
    {
        Start(1);
        Ui.Run(() => DBfunc.DB_doCommandS(new[]
        {
            "update aid01_test set lead01v = (aid % 7 * 1.5)::text, lead07v = (-aid)::text, lead12v = aid::text where aid % 5 > 0",
            "update aid02_test_PartOne set PD_ms_input = aid::text, QT_ms_input = (400 + aid)::text",
            "update aid02_test_PartTwo set lead01v = (aid % 9)::text, lead12v = '12.25'",
            "update aid03_test set PD_ms_input = aid::text, QRSD_ms_input = '96'",
            "update aid04_test set PD_ms_input = aid::text, QT_ms_input = '380.5'",
        }));
        var before = Inputs.Select(Dump).ToArray();
        string dir = Export("/tmp/w9export/" + Guid.NewGuid());

        Ui.ResetDatabase();
        Import("btn_import_CSE", dir + "/CSE.txt");
        Import("btn_import_CTS", dir + "/CTS_Digital.txt");
        for (int i = 1; i <= 5; i++)
            Import("btn_import_CTS", dir + "/CTS_Analog_Line" + i + ".txt", i.ToString());
        Import("btn_import_CSE_Noise", dir + "/CSE_Noise.txt");

        Assert.Equal(new[] { "100 rows of data imported!", "17 rows of data imported!", "17 rows of data imported!",
            "17 rows of data imported!", "17 rows of data imported!", "17 rows of data imported!", "17 rows of data imported!",
            "240 rows of data imported!" }, Ui.Messages.Skip(1));
        Assert.Equal(before, Inputs.Select(Dump).ToArray());
        Ui.Wait(2000); // the amplitude page reloads through its reload flag
        Assert.Equal("1.5", Ui.Run(() => Field<DataGridView>(Field<Control>(MainForm.Instance, "ejet_uu_aid_01_ctrl1"), "dataGridView1")["lead01v", 0].Value.ToString()));
    }
}
