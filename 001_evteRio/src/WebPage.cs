/*
 * Base page with two response helpers. One queues a JavaScript alert that shows an encoded
 * message. The other replaces the whole response with a byte array sent as a download. Both ignore
 * any exception they hit.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

namespace evteRio
{
    public class WebPage : System.Web.UI.Page
    {
        public void Msgbox(string strMsg) {

            try
            {
                System.Text.StringBuilder result = new System.Text.StringBuilder();
                result.Append("alert('");
                result.Append(HttpUtility.JavaScriptStringEncode(strMsg));
                result.Append("')\r");
                // RegisterClientScriptBlock ignores a second block with the same type and key, so
                // only the first message of a request is shown.
                ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "MsgBox", result.ToString(), true);
            }
            catch { 
            }

        }


        public void FileDownload(ref byte[] filebyte,  string filename)
        {

            try
            {
                Response.ClearHeaders();

                Response.Clear();

                Response.Expires = 0;

                Response.Buffer = true;

                Response.AddHeader("content-disposition", "attachment;filename="                 + Convert.ToChar(34)                 + HttpUtility.UrlEncode(filename, System.Text.Encoding.UTF8)                 + Convert.ToChar(34));

                Response.ContentType = "application/octet-stream";

                Response.BinaryWrite(filebyte);
                // Response.End stops the page, so no later markup is added after the file bytes.
                Response.End();
            }
            catch
            {
            }

        }

    }
}
