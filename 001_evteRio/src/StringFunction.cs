using System;
using System.Text;
using System.IO;
using System.Net;

namespace evteRio
{
    public class StringFunction
    {
        /// <summary>
        /// Substring throws when length is negative or larger than param.Length, and a null param
        /// throws before any work is done.
        /// </summary>
        public static string Left(string param, int length)
        {
            //we start at 0 since we want to get the characters starting from the
            //left and with the specified lenght and assign it to a string
            string result = param.Substring(0, length);
            //return the result of the operation
            return result;
        }  

        /// <summary>
        /// The start index is Length minus length, so "abcdef" with 2 starts at index 4 and gives
        /// "ef"; a length above param.Length makes that index negative and throws.
        /// </summary>
        public static string Right(string param, int length)
        {
            //start at the index based on the lenght of the sting minus
            //the specified lenght and assign it a string
            string result = param.Substring(param.Length - length, length);
            //return the result of the operation
            return result;
        }  

        public static string Mid(string param, int startIndex, int length)
        {
            //start at the specified index in the string ang get N number of
            //characters depending on the lenght and assign it to a string
            string result = param.Substring(startIndex, length);
            //return the result of the operation
            return result;
        }

        /// <summary>
        /// A startIndex equal to param.Length gives an empty string; anything beyond throws.
        /// </summary>
        public static string Mid(string param, int startIndex)
        {
            //start at the specified index and return all characters after it
            //and assign it to a string
            string result = param.Substring(startIndex);
            //return the result of the operation
            return result;
        }

        public static string [] Split(string Split_str , string Split_Keyword)
        {
            string [] ZZ;
            // Split_Keyword is a regular expression, not literal text, so characters such as "."
            // or "|" act as pattern syntax; IgnoreCase lets "x" also split on "X", so "aXbxc"
            // gives "a", "b", "c".
            ZZ = System.Text.RegularExpressions.Regex.Split(Split_str, Split_Keyword, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return ZZ;

        }

        public static string GetPageHTML(string URL, int TimeoutSeconds, string Encoding) 
        {

            // Zero means 900 seconds and an empty string means utf-8, so callers can pass 0 and ""
            // for the defaults.
            if (TimeoutSeconds ==0) TimeoutSeconds =900;
            if (Encoding == "") Encoding = "utf-8";
            string t = DBfunc.datetime_formate(System.DateTime.Now);
            
            // The timestamp has a space between date and time, which becomes %20 here before it
            // goes into the query string.
            t = To_URL_String(t);

            // The time-based ID makes the URL differ from one second to the next, so a cache keyed
            // on the full URL does not return an earlier copy.
            URL = URL + (URL.Contains("?") ? "&" : "?") + "ID=" + t;
            try
            {
                System.Net.WebRequest objPage = System.Net.WebRequest.Create(URL);
                // WebRequest.Timeout is in milliseconds, so the 900 default becomes 900000.
                objPage.Timeout = TimeoutSeconds * 1000;
                objPage.Method = "GET";

                using (System.Net.WebResponse objProcessPage = objPage.GetResponse())
                {
                    System.IO.Stream objInputStream = objProcessPage.GetResponseStream();

                    using (System.IO.StreamReader cStreamReader = new System.IO.StreamReader(objInputStream, System.Text.Encoding.GetEncoding(Encoding)))
                    {
                        string cResult = cStreamReader.ReadToEnd();
                        return cResult;
                    }
                }
            }
            catch
            {
                // Every failure returns an empty string, so a caller cannot tell an error from an
                // empty page.
                return "";
            }

        }



        /// <summary>
        /// Only spaces, plus signs and apostrophes are replaced; every other character, "%"
        /// included, passes through unchanged.
        /// </summary>
        public static string To_URL_String(string p_string)
        {
            p_string = p_string.Replace(" ", "%20");
            p_string = p_string.Replace("+", "%2B");
            p_string = p_string.Replace("'", "%27");
            return p_string;
        }

    }
}
