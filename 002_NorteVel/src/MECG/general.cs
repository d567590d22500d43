/*
 * Shared static helpers choose and cache a free local TCP port for HTTP and socket use, and build
 * the local HTTP address and the Access connection string. They also read text files, test strings
 * and grids, and check a device-check override file. port_str and port_str_socket are process-wide
 * caches. http_port and http_start_location read port_str, so GetOpenPort must store a number
 * first; otherwise Convert.ToInt32 on the empty string throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using evteRio;
using System.Text.RegularExpressions;
using System.Reflection;


namespace MECG
{
    class general
    {
        /// <summary>
        /// Starts empty and is filled by GetOpenPort; once numeric it is returned unchanged on
        /// later calls, even when it holds "0".
        /// </summary>
        public static string port_str = "";
        public static string port_str_socket = "";
        public static string ToolName
        {
            get
            {
                return Program.AssemblyTitleName;
            }
        }
        /// <summary>
        /// Scans from PortStartIndex up to, but not including, PortEndIndex for the first port with
        /// no active TCP listener. For example, a range of 8000 to 8010 with 8000 and 8001
        /// listening yields 8002. If every port is taken, "0" is cached and returned.
        /// </summary>
        public static string GetOpenPort(int PortStartIndex, int PortEndIndex)
        {
            if (IsNumeric(port_str))
            {
                return port_str;
            }
            else
            {
                IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                IPEndPoint[] tcpEndPoints = properties.GetActiveTcpListeners();
                List<int> usedPorts = tcpEndPoints.Select(p => p.Port).ToList<int>();
                int port_int = 0;
                for (int port = PortStartIndex; port < PortEndIndex; port++)
                {
                    if (!usedPorts.Contains(port))
                    {
                        port_int = port;
                        break;
                    }
                }
                port_str = port_int.ToString();
                return port_int.ToString();
            }
        }
        public static string GetOpenPortSocket(int PortStartIndex, int PortEndIndex)
        {
            // Unlike GetOpenPort, a cached "0" is not reused here, so an earlier scan that found
            // nothing is repeated on the next call.
            if ((IsNumeric(port_str_socket)) && (Convert.ToInt32(port_str_socket)>0))
            {
                return port_str_socket;
            }
            else
            {
                IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                IPEndPoint[] tcpEndPoints = properties.GetActiveTcpListeners();
                List<int> usedPorts = tcpEndPoints.Select(p => p.Port).ToList<int>();
                int port_int = 0;
                for (int port = PortStartIndex; port < PortEndIndex; port++)
                {
                    if (!usedPorts.Contains(port))
                    {
                        port_int = port;
                        break;
                    }
                }
                port_str_socket = port_int.ToString();
                return port_int.ToString();
            }
        }
        public static int http_port()
        {
            // Throws if port_str is still empty, that is, if GetOpenPort has not run yet.
            int port = Convert.ToInt32(port_str);
            return port;
        }
        public static string http_start_location()
        {
            string location = "http://localhost:" + http_port().ToString() + "/";
            return location;
        }
        public static string eJetMicro_SystemVariable_null_string()
        {
            return "tsetdguhe579$$$eJEtNullstring03948593jdfk";
        }
        public static string db_location()
        {
            string current_folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            // Dbq points at CDCA.mdb inside Program.DataFolder(); the verbatim string keeps both
            // backslashes literally.
            string location = @"Driver={Microsoft Access Driver (*.mdb)};"
                       + @"Dbq=" + Program.DataFolder() + @"\\CDCA.mdb; " + @"providerName=System.Data.Oledb; "
                       + @"UID=Admin;"
                       + @"PWD=YOUR_DB_PASSWORD";
            return location;
        }
        public static string get_current_running_folder()
        {
            string current_folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            return current_folder;
        }
        public static string db_type()
        {
            string dbt = "ACCESS";
            return dbt;
        }
        public static bool IsNumeric(string value)
        {
            //http://stackoverflow.com/questions/894263/identify-if-a-string-is-a-number
            if (value.Trim() == "")
            {
                return false;
            }
            // Every part of the pattern is optional except that something non-blank must be
            // present. "-3" and "1.5" match, and so do "+" and "."; "1e3" and "1,000" do not.
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }
        public static string get_current_language_code_for_db()
        {
            //for reading testing standard's description language
            return "en-US";
        }
        public static string ReadFile(string path)
        {
            // Returns the whole file as one string and closes the reader afterwards.
            StreamReader tmpReader = File.OpenText(path);
            string contents = tmpReader.ReadToEnd();
            tmpReader.Close();
            return contents;
        }
        public static bool eJet_ingore_security()
        {
            string path = get_current_running_folder() + "\\\\eJetIgnoreDevice.txt";
            if (File.Exists(path))
            {
                string str = ReadFile(path);
                // Only an exact match of the whole content returns true, so a trailing newline or
                // trailing spaces in the file give false.
                if (str == "eJetMicroIgnoreMECGDeviceCheck")
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsDataGridViewEmpty(ref DataGridView view)
        {
            // A cell counts as filled when its value, converted to string and trimmed, is
            // non-empty; Convert.ToString turns null into an empty string, so null cells count as
            // empty. The method returns at the first filled cell, and a grid with no rows is
            // empty.
            for (int row = 0; row < view.Rows.Count; row++)
                for (int col = 0; col < view.Columns.Count; col++)
                    if (!string.IsNullOrEmpty(Convert.ToString(view.Rows[row].Cells[col].Value).Trim()))
                        return false;
            return true;
        }
    }
}
