/*
 * Checks one entered value: blank input, or a numeric value of at most eight characters, gives an
 * empty string; anything else gives a message.
 */
using System;
using System.Windows.Forms;
using eJetProductBLL2CSharp;
using eJetProductDLL2CSharp;
using evteRio;

namespace MECG
{
    class error_message
    {
        public static string ui_saved_message(string PassValue)
        {
            if (PassValue.Trim() == "")
            {
                return "";
            }

            if (general.IsNumeric(PassValue.Trim()))
            {
                // Length counts trimmed characters, so "12345678" passes and "123456789" is
                // rejected.
                if (PassValue.Trim().Length > 8)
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
    }
}
