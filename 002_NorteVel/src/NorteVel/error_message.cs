/*
 * Checks one entered value: a blank value passes, numeric text passes only up to 8 trimmed
 * characters, and anything else gets a message. An empty return means the value is acceptable.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using evteRio;

namespace NorteVel
{
    class error_message
    {
        #region ui_saved_message
        public static string ui_saved_message(string PassValue )
        {
            if (PassValue.Trim()=="") return "";

            if (general.IsNumeric(PassValue.Trim()))
            {
                if (PassValue.Trim().Length>8)
                {
                    return "Data length is too long!! At least 1 Entering Data length is bigger than 8 characters.";
                }
            }
            else
            {
                return " At least 1 Entering Data is not numeric.";
            }

            return "";
        }
        #endregion ui_saved_message

    }

}
