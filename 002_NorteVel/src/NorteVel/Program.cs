using System;
using System.Reflection;
using System.Windows.Forms;

namespace NorteVel
{
    static class Program
    {
        /// <summary>
        /// True until a sign-in succeeds; ServerLoginForm sets it on login and on Run Demo.
        /// </summary>
        public static bool IsRunDemo = true;

        public static string AssemblyFileVersion
        {
            get { return ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version; }
        }

        public static string AssemblyTitleName
        {
            get { return ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title; }
        }

        /// <summary>
        /// The folder that holds the CDCA database: the program's own folder.
        /// </summary>
        public static string DataFolder()
        {
            return general.get_current_running_folder();
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (new MivoZa.ServerLoginForm().ShowDialog() != DialogResult.OK)
                return;

            Application.Run(MainForm.Instance);
            MivoZa.ServerLoginForm.Logout();
        }
    }
}
