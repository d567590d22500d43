using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs test code on one UI thread with a message loop, answers the message boxes that the program
/// shows (recording their text), and resets the CDCA database.
/// </summary>
static class Ui
{
    static Control invoker;
    public static readonly List<string> Messages = new List<string>();
    /// <summary>The answer given to the next message boxes that offer it (Yes/No/OK...).</summary>
    public static DialogResult Answer = DialogResult.Yes;
    /// <summary>Called with every other modal window that is open (the program's own dialogs).</summary>
    public static Action<Form> Dialog;

    static void Start()
    {
        var ready = new ManualResetEvent(false);
        var thread = new Thread(() =>
        {
            invoker = new Control();
            invoker.CreateControl();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => CloseMessageBoxes();
            timer.Start();
            ready.Set();
            // A window closing at the end of the program's own loop can end this loop too: start it again.
            while (true)
                Application.Run();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        ready.WaitOne();
    }

    public static void Run(Action action)
    {
        lock (Messages)
            if (invoker == null)
                Start();
        Exception error = null;
        invoker.Invoke((MethodInvoker)(() =>
        {
            try { action(); } catch (Exception e) { error = e; }
            var main = typeof(NorteVel.MainForm).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) as NorteVel.MainForm;
            // The keep-alive timer's sign-in would open in the middle of other tests.
            main?.EnableServerKeepAlive(false);
            // A closed window's pages that were off its tabs still run their reload timers: they go with it.
            if (main != null && main.IsDisposed)
                foreach (string page in new[] { "tabPage1", "tabPage2", "tabPage3", "tabPage4" })
                    Field<TabPage>(main, page).Dispose();
        }));
        if (error != null)
            throw new Exception(error.Message, error);
    }

    public static T Run<T>(Func<T> func)
    {
        T result = default(T);
        Run(() => { result = func(); });
        return result;
    }

    /// <summary>The CTS declaration, made through its own form.</summary>
    public static void DeclareCts()
    {
        Run(() =>
        {
            var form = new NorteVel.ejet_form_CheckCTS_License();
            Field<CheckBox>(form, "chk_CTS_Standard").Checked = true;
            Call(form, "btn_verify_CTS_Click", form, EventArgs.Empty);
        });
    }

    /// <summary>Runs an action with the other modal windows that it opens (a folder dialog) answered OK.</summary>
    public static void RunAnsweringOk(Action action)
    {
        Dialog = form => form.DialogResult = DialogResult.OK;
        try { Run(action); }
        finally { Dialog = null; }
    }

    /// <summary>A page's Export Result Report into a new folder, its folder dialog answered OK; returns the one file written.</summary>
    public static string ExportResultReport(Control page)
    {
        string folder = Path.Combine(Path.GetTempPath(), "export_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        RunAnsweringOk(() =>
        {
            Field<FolderBrowserDialog>(page, "folderBrowserDialogExport").SelectedPath = folder;
            Call(page, "onExportResultReportClick", null, EventArgs.Empty);
        });
        return Assert.Single(Directory.GetFiles(folder, "MivoZa*.rtf"));
    }

    /// <summary>Lets the UI thread work for a while (timers, background threads invoking it).</summary>
    public static void Wait(int milliseconds)
    {
        Thread.Sleep(milliseconds);
        Run(() => Application.DoEvents());
    }

    static void CloseMessageBoxes()
    {
        foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
        {
            if (form.GetType().Name != "MessageBoxForm")
            {
                if (form.Modal && Dialog != null)
                    Dialog(form);
                continue;
            }
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
            form.DialogResult = Answer;
        }
    }

    static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form f in forms) yield return f;
    }

    /// <summary>A private field of the program's object, or a static one when obj is a Type.</summary>
    public static object Field(object obj, string name)
    {
        Type type = obj as Type ?? obj.GetType();
        return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(obj is Type ? null : obj);
    }

    public static T Field<T>(object obj, string name)
    {
        return (T)Field(obj, name);
    }

    /// <summary>Calls a private method of the program's object.</summary>
    public static object Call(object obj, string name, params object[] args)
    {
        return obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(obj, args);
    }

    /// <summary>The first value of a query's first row on the CDCA database ("" when there is none).</summary>
    public static string Sql(string query)
    {
        return Run(() =>
        {
            var dv = evteRio.DBfunc.db_getDV(query);
            return dv.Count == 0 ? "" : dv[0][0].ToString();
        });
    }

    /// <summary>What the program's report server answers for a query string.</summary>
    public static string Report(string query)
    {
        using (var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
            return web.DownloadString(NorteVel.general.http_start_location() + query);
    }

    /// <summary>The checkout's root folder (the one with CDCA.slnx).</summary>
    public static string Root
    {
        get
        {
            string dir = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "CDCA.slnx")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    /// <summary>Gives the CDCA database its seed rows again (stubs/cdca-db.sh's cdca_db_reset).</summary>
    public static void ResetDatabase()
    {
        // On the UI thread, so that no page timer queries the database while it is dropped.
        Run(() =>
        {
            var info = new ProcessStartInfo("bash", "-c \". stubs/cdca-db.sh >/dev/null && cdca_db_reset\"")
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
            };
            using (var p = Process.Start(info))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        });
    }
}
