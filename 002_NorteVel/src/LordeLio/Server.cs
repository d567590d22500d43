/*
 * Sends form-encoded POST and plain GET requests to a server whose base URL comes from application
 * settings, and reads JSON replies. Server joins that base URL with an API path such as the login
 * or logout constants and returns the response body as text. ShowErrorMessage reads the "result"
 * field of such a body and shows a message box for any non-zero code. ServerResponse parses a body
 * once and then reads typed values from its top-level keys.
 */
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Collections;
using System.Management;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

namespace LordeLio
{
    public class Server
    {
        public static string APIUserLogin = "mivoza/software/user/login";
        public static string APIUserLogout = "mivoza/software/user/logout";

        /// <summary>
        /// Runs before the first use of any static member, so TLS 1.2 is already allowed for every
        /// request sent here.
        /// </summary>
        static Server()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }

        public static string SendPostRequest(string api, string post)
        {
            // 轉碼
            byte[] postBytes = Encoding.UTF8.GetBytes(post);
			
            // 創建請求
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ServerURL + api);
			
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The length is set before the request stream is opened, because the body bytes are
            // written only after that.
            request.ContentLength = postBytes.Length;
			
            // 填充Post數據
            Stream reqStream = request.GetRequestStream();
            reqStream.Write(postBytes, 0, postBytes.Length);
            reqStream.Close();
			
            // 取得回應資料
            WebResponse response = request.GetResponse();
            Stream respStream = response.GetResponseStream();
            StreamReader sr = new StreamReader(respStream);
			
            string result = sr.ReadToEnd();
			
            sr.Close();
            respStream.Close();
            response.Close();
			
            return result;
        }

        public static string SendGetRequest(string api, string query = null)
        {
            string url = ServerURL + api;
			
            // The query is appended as given, without escaping, so callers must pass it already
            // URL-encoded.
            if (!string.IsNullOrEmpty(query))
            {
                url += "?" + query;
            }
			
            // 創建請求
            WebResponse response = ((HttpWebRequest)WebRequest.Create(url)).GetResponse();
            Stream ret = response.GetResponseStream();
            StreamReader sr = new StreamReader(ret);
            string result = sr.ReadToEnd();
            sr.Close();
            ret.Close();
            response.Close();
            return result;
        }

        public static bool ShowErrorMessage(string resp)
        {
            JObject respJson = JObject.Parse(resp);
            // A missing "result" makes this cast throw; 0 means success, and the method returns
            // false with no dialog.
            int result = (int)respJson["result"];
			
			if (result == 0)
			{
				return false;
			}
			
			JToken tk;			
			string detail = "";
			
			
			// Code 2 lists devices instead of a detail, one indented "computerName, os" line each;
			// a reply with no "devices" lists none.
			if (result == 2)
			{
				JArray devices = new JArray();
				
				if (respJson.TryGetValue("devices", out tk))
				{
					devices = (JArray)tk;
				}

                for (int i = 0; i < devices.Count; i++)
                {
                    detail += "    " + devices[i]["computerName"]?.ToString() + ", " + devices[i]["os"]?.ToString() + "\n";
                } 
			
				MessageBox.Show("Error: " + (string)respJson["message"] + "\n\nDevices:\n" + detail, "Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return true;
			}
			
			if (respJson.TryGetValue("detail", out tk))
            {
                detail = (string)tk;
            }
			
			if (string.IsNullOrEmpty(detail))
			{
				MessageBox.Show("Error: " + (string)respJson["message"], "Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				// For example, message "X" with detail "Y" shows "Error: X(Y)".
				MessageBox.Show("Error: " + (string)respJson["message"] + "(" + detail + ")", "Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			return true;
        }

        private static string ServerURL
        {
            get
            {
                // Read on each call, so a changed setting applies to the next request.
                return Multichannel_ECG.MivoZa.ServerSettings.Default.ServerURL;
            }
        }
    }
	
	
	
	
	public class ServerResponse
	{
		private JObject response;
		
		public ServerResponse(string response)
		{
			this.response = JObject.Parse(response);
		}
		
		public string[] GetTokenStringArray(string key)
		{
			JToken tk = response[key];
			
			// A missing key or a non-array value gives null, not an empty array.
			if (tk == null || tk.GetType() != typeof(JArray))
			{
				return null;
			}
			
			ArrayList r = new ArrayList();
			
			foreach (JToken item in tk.Children())
			{
				r.Add((string)item);
			}
			
			return (string[])r.ToArray(typeof(string));
		}
		
		public int GetTokenInt(string key)
		{
			// A missing key or a non-numeric value makes the cast throw.
			return (int)response[key];
		}
		
		public ulong GetTokenUInt64(string key)
		{
			return (ulong)response[key];
		}
	}
}
