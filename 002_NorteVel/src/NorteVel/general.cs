/*
 * Shared static helpers for the tool: picking a free local TCP port once and caching it for the
 * localhost HTTP address, building the Access connection string, and small utilities for numeric
 * checks, file reading, a flag file beside the executable and DataGridView emptiness. The two port
 * fields are process-wide state. GetOpenPort fills port_str, which http_port and
 * http_start_location then read, so it must run before them.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using System.Windows.Forms;
using System.Data;
using System.Management;
using System.IO;
using System.Reflection;

namespace NorteVel
{
    class general
    {
        public static string port_str = "";
        public static string port_str_socket = "";
        public static string ToolName { get { return Program.AssemblyTitleName; } }

        /// <summary>
        /// Returns the cached port when port_str already holds a number. Otherwise it scans from
        /// PortStartIndex up to, but not including, PortEndIndex for the first port with no active
        /// TCP listener. If every port is taken the result is 0, and since "0" passes IsNumeric it
        /// stays cached for later calls. Example: start 8000, end 8003, with listeners on 8000 and
        /// 8001, gives "8002".
        /// </summary>
        public static string GetOpenPort(int PortStartIndex, int PortEndIndex)
        {
            if (IsNumeric(port_str))
                return port_str;
            
            var getus = Enumerable.Select(System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners(), p => p.Port).ToList(); 
            int port = 0;
            for (int i = PortStartIndex; i < PortEndIndex; i++)
            {
                if (!getus.Contains(i))
                {
                    port = i;
                    break;
                }
            }
            port_str = port.ToString();
            return port.ToString();
        }

        public static string GetOpenPortSocket(int PortStartIndex, int PortEndIndex)
        {
            // Unlike GetOpenPort, a cached 0 is not reused here, so a scan that found nothing is
            // retried on the next call.
            if (IsNumeric(port_str_socket) && Convert.ToInt32(port_str_socket) > 0)
                return port_str_socket;
            
            var getus = Enumerable.Select(System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners(), p => p.Port).ToList(); 

            int port = 0;
            for (int i = PortStartIndex; i < PortEndIndex; i++)
            {
                if (!getus.Contains(i))
                {
                    port = i;
                    break;
                }
            }
            port_str_socket = port.ToString();
            return port.ToString();
        }

        public static int http_port()
        {
            // Convert.ToInt32 throws on the initial empty port_str, so GetOpenPort must have run
            // first.
            return Convert.ToInt32(port_str);
        }

        public static string http_start_location()
        {
            return "http://localhost:" + http_port().ToString() +"/";
        }
        public static string eJetMicro_SystemVariable_null_string()
        {
            return "tsetdguhe579$$$eJEtNullstring03948593jdfk";
        }

        public static string db_location() 
        {
            string db_file = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            // Builds an Access ODBC connection string for CDCA.mdb inside Program.DataFolder().
            return "Driver={Microsoft Access Driver (*.mdb)};Dbq=" + Program.DataFolder()+ "\\\\CDCA.mdb; providerName=System.Data.Oledb; UID=Admin;PWD=<db-password>";
        }

        public static string get_current_running_folder()
        {
            return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        }

        public static string db_type() 
        {
            return "ACCESS";
        }

        public static bool IsNumeric(string value)
        {
            if (value.Trim() == "")
            {
                return false;
            }
            else
            {
                // Accepts an optional sign, digits and at most one dot, such as "-3.5" or "+12".
                // Exponents like "1e5" and thousands separators fail. A null value throws at Trim
                // above.
                return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
            }
        }

        public static string get_current_language_code_for_db()
        {
            return "en-US";
        }

        public static string ReadFile(string path)
        {
            StreamReader sr = File.OpenText(path);
            string file_data = sr.ReadToEnd();
            sr.Close();
            sr.Dispose();
            return file_data;
        }

        public static bool eJet_ingore_security()
        {
            string exe_folder = get_current_running_folder();
            string file_pp = exe_folder + "\\\\eJetIgnoreDevice.txt";

            if (File.Exists(file_pp))
            {
                // Returns true only when the whole file content equals the expected text exactly,
                // so a trailing newline or space makes the result false.
                if (ReadFile(file_pp) == "eJetMicroIgnoreMECGDeviceCheck")
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        public static bool IsDataGridViewEmpty(ref DataGridView view) 
        {
            for (int i = 0; i < view.Rows.Count; i++)
            {
                for (int j = 0; j < view.Columns.Count; j++)
                {
                    // A cell counts as filled only when its value is non-null and its text is not
                    // blank after trimming. The first such cell ends the scan, and a grid with no
                    // rows returns true.
                    if (view.Rows[i].Cells[j].Value != null && !(string.IsNullOrEmpty(view.Rows[i].Cells[j].Value.ToString().Trim())))
                    {
                        return false;                     
                    }
                }              
            }
            return true;
        }

    }
}
