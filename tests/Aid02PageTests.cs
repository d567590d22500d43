using System;
using System.Data;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using NorteVel;
using Xunit;

public class Aid02PageTests
{
    static T F<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
    }

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
    }

    /// <summary>Opens the main window on test aid 2 (signed-in state) and returns its page.</summary>
    static ejet_uu_aid_02_ctrl Page()
    {
        Ui.ResetDatabase();
        return Ui.Run(() =>
        {
            Program.IsRunDemo = false;
            CTS_CSE_HoldingCurrentSelectedValue.test02_TableName = "aid02_test_PartTwo";
            MainForm.Instance.Show();
            MainForm.Instance.UpdateMode();
            MainForm.Instance.EnableServerKeepAlive(false);
            F<ComboBox>(MainForm.Instance, "comboTest").SelectedValue = 2;
            var p = F<ejet_uu_aid_02_ctrl>(MainForm.Instance, "ejet_uu_aid_02_ctrl1");
            Call(p, "switch_datagrid_columnName");
            Call(p, "InitDurationCombo");
            return p;
        });
    }

    /// <summary>Types the standard value plus offset into every shown input cell of both grids.</summary>
    static void Type(ejet_uu_aid_02_ctrl p, decimal offset)
    {
        var g1 = F<DataGridView>(p, "dataGridView1");
        var s1 = evteRio.DBfunc.db_getDV(" select * from aid02_test_standard_PartOne ");
        string[] c1 = { "PD_ms", "PRI_ms", "QRSD_ms", "QT_ms" };
        foreach (DataGridViewRow r in g1.Rows)
        {
            s1.RowFilter = "wave_code='" + r.Cells["wave_code"].Value + "'";
            foreach (string c in c1)
                r.Cells[c + "_input"].Value = (Convert.ToDecimal(s1[0][c + "_standard"]) + offset).ToString();
        }
        var g2 = F<DataGridView>(p, "dataGridView2");
        var s2 = evteRio.DBfunc.db_getDV(" select * from aid02_test_standard_PartTwo ");
        bool lead = CTS_CSE_HoldingCurrentSelectedValue.test02_TableName != "aid02_test_PartTwo";
        foreach (DataGridViewRow r in g2.Rows)
        {
            string code = r.Cells["duration_code"].Value.ToString();
            for (int i = 0; i < (lead ? 3 : 12); i++)
            {
                string d = lead ? new[] { "Q_duration", "R_duration", "S_duration" }[i] : code;
                string l = lead ? code : string.Format("lead{0:00}v", i + 1);
                s2.RowFilter = "wave_code='" + r.Cells["wave_code2"].Value + "' and duration_code='" + d + "'";
                r.Cells[i].Value = (Convert.ToDecimal(s2[0][l + "_standard"]) + offset).ToString();
            }
        }
    }

    /// <summary>The CTS declaration, made through its own form.</summary>
    static void Declare()
    {
        Ui.Run(() =>
        {
            var form = new ejet_form_CheckCTS_License();
            F<CheckBox>(form, "chk_CTS_Standard").Checked = true;
            Call(form, "btn_verify_CTS_Click", form, EventArgs.Empty);
        });
    }

    static string Get(string query)
    {
        return new WebClient().DownloadString(general.http_start_location() + "?testing_master_aid=2" + query);
    }

    [Fact]
    public void Probe()
    {
        var p = Page();
        Declare();
        Ui.Run(() => { Type(p, 1); p.onSave(); p.onCompare(); });
        Console.WriteLine(string.Join("\n", Ui.Messages));
        string html = Get("");
        File.WriteAllText("/tmp/w7_summary.html", html);
        File.WriteAllText("/tmp/w7_detail.html", Get("&duration_code=Q_duration&record_line=0"));
    }
}
