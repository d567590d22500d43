/*
 * Tests whether non-blank text is an optional sign, digits and at most one point; "." and "-"
 * alone also pass.
 */
using System;


namespace evteRio
{
    public class MathFunction
    {
        public static bool IsNumeric(string value)
        {
 
            if (value.Trim() == "") return false;
 
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
 
        }
    }
}
