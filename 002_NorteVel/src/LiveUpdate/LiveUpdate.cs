using System;
using System.Windows.Forms;

namespace LiveUpdate
{
    public delegate DialogResult PromptUpdateCallback(string version);

    static class Utils
    {
        /// <summary>
        /// Compares two dotted versions part by part as numbers: above 0 when latest is newer than
        /// current, 0 when equal, below 0 when older. A missing part counts as 0.
        /// </summary>
        public static int CheckVersion(string latest, string current)
        {
            // Parts compare as integers, so "1.10" is newer than "1.9", and "1.2" equals "1.2.0".
            // A non-numeric part such as "2b" makes Convert.ToInt32 throw FormatException.
            string[] l = latest.Split('.');
            string[] c = current.Split('.');
            for (int i = 0; i < Math.Max(l.Length, c.Length); i++)
            {
                int lp = i < l.Length ? Convert.ToInt32(l[i]) : 0;
                int cp = i < c.Length ? Convert.ToInt32(c[i]) : 0;
                if (lp != cp)
                    return lp.CompareTo(cp);
            }
            return 0;
        }
    }
}
