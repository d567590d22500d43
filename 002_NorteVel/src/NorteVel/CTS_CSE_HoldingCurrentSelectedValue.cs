/*
 * Holds the current selection as static, process-wide state: the wave or CSE code derived from a
 * selected file name, the noise code and its display name, and an auto-tracking flag, alongside
 * assorted public static flags and settings. The saved_ methods turn file names into codes and the
 * get_ methods read them back. get_current_tracking_info both refreshes the noise name from the
 * stored noise code and formats the wave, CSE and noise values into one status line, so the noise
 * name only changes when it runs. Every caller shares a single copy of each value.
 */
using System;
using System.Linq;
using System.Text;

namespace NorteVel
{
    public class CTS_CSE_HoldingCurrentSelectedValue
    {
        //---------------------------------------------------
        //check if its trial version
        //---------------------------------------------------
        public static bool if_trial_version = false;       

        //---------------------------------------------------
        //check internet connection URL
        //---------------------------------------------------
        public static string webservice_internet_check = @"http://cloud.example/Cloud/CheckConnection.htm";

        //---------------------------------------------------
        //check if its trial version Pass
        //---------------------------------------------------
        public static bool if_pass_trial_version_verifaction = false;

        //---------------------------------------------------
        //check security code
        //---------------------------------------------------
        public static string webservice_passcode = @"<WEBSERVICE_PASSCODE>";

        //-----------------------------------------------
        //global variable to get table name of the whole test
        //-----------------------------------------------
        public static string test01_TableName = "aid01_test";                          
        /// <summary>
        /// Table name for the second part of the test, paired with test01_TableName above.
        /// </summary>
        public static string test02_TableName = "aid02_test_PartTwo";

        //--------------------------------------------------------------
        //current selected CSE code and current wave code
        //--------------------------------------------------------------
        private static string wave_code = "";
        /// <summary>
        /// At most one of wave_code and CSE_code is non-empty after saved_wave_CSE_code, because
        /// both are cleared before either is set.
        /// </summary>
        private static string CSE_code = "";

        //--------------------------------------------------------------
        //current selected noise code
        //--------------------------------------------------------------
        private static string noise_code = "";

        //--------------------------------------------------------------
        //current selected wave auto track
        //--------------------------------------------------------------
        private static string if_auto_tracking = "1";

        //--------------------------------------------------------------
        //current selected noise name
        //--------------------------------------------------------------
        private static string noise_name = "";

        /// <summary>
        /// Strips ".CYC" and "PCTH" and classifies what is left by length. Example: "PCTH001.CYC"
        /// becomes "001", which has length 3 and is stored as "CSE001". An 8-character remainder is
        /// stored as wave_code. Any other length leaves both codes empty.
        /// </summary>
        public static void saved_wave_CSE_code(string pass_code)
        {
            //default set to empty value
            wave_code = "";
            // Clearing both codes first means an unrecognised name leaves no earlier selection
            // behind.
            CSE_code = "";

            //remove PCTH then only check if its wave or gradient
            pass_code = pass_code.Replace(".CYC","").Replace("PCTH", "");

            //if its gradient saved it as well
            if (pass_code.Length == 3)
            {
                pass_code = "CSE" + pass_code;
                // The prefixed value is 6 characters long, so the length-8 check below cannot also
                // match it.
                CSE_code = pass_code;
            }

            //if its wave saved it as well
            if (pass_code.Length == 8)
            {
                wave_code = pass_code;
            }            
        }

        /// <summary>
        /// Maps a noise file name to a short code N1 to N4. Matching is exact and case-sensitive,
        /// and any other name clears the code. noise_name is not touched here.
        /// </summary>
        public static void saved_noise_code(string pass_code)
        {
            switch (pass_code)
            {
                case ("50HZ.N10"):
                    CTS_CSE_HoldingCurrentSelectedValue.noise_code = "N1";
                    break;
                case ("60HZ.N10"):
                    CTS_CSE_HoldingCurrentSelectedValue.noise_code = "N2";
                    break;
                case ("HF_15.N10"):
                    CTS_CSE_HoldingCurrentSelectedValue.noise_code = "N3";
                    break;
                case ("BL.N10"):
                    CTS_CSE_HoldingCurrentSelectedValue.noise_code = "N4";
                    break;
                default:
                    CTS_CSE_HoldingCurrentSelectedValue.noise_code = "";
                    break;
            }            
        }

        public static string get_current_wave_code()
        {
            return CTS_CSE_HoldingCurrentSelectedValue.wave_code;
        }

        public static string get_current_CSE_code()
        {
            return CTS_CSE_HoldingCurrentSelectedValue.CSE_code;
        }

        public static string get_current_noise_code()
        {
            return CTS_CSE_HoldingCurrentSelectedValue.noise_code;
        }

        /// <summary>
        /// Returns the name set by the last get_current_tracking_info call, so it can lag behind a
        /// newer noise code until that method runs again.
        /// </summary>
        public static string get_current_noise_name()
        {
            return CTS_CSE_HoldingCurrentSelectedValue.noise_name;
        }

        /// <summary>
        /// First turns the current noise code into a readable name, then builds the status text.
        /// Example: with no wave code, CSE_code "CSE001" and noise "N1", the result is "current
        /// tracking value:[CSE001] [50Hz noise 25uV peak]". With nothing selected it is "current
        /// tracking value:None".
        /// </summary>
        public static string get_current_tracking_info()
        {
            //easy fixed for noise code
            switch (CTS_CSE_HoldingCurrentSelectedValue.noise_code)
            {
                case ("N1"):
                    CTS_CSE_HoldingCurrentSelectedValue.noise_name = "50Hz noise 25uV peak";
                    break;
                case ("N2"):
                    CTS_CSE_HoldingCurrentSelectedValue.noise_name = "60Hz noise 25uV peak";
                    break;
                case ("N3"):
                    CTS_CSE_HoldingCurrentSelectedValue.noise_name = "HF noise 15uVrms";
                    break;
                case ("N4"):
                    CTS_CSE_HoldingCurrentSelectedValue.noise_name = "Baseline noise 0.3Hz 0.5mV peak";
                    break;
                default:
                    CTS_CSE_HoldingCurrentSelectedValue.noise_name = "";
                    break;
            }

            System.Text.StringBuilder textBuild = new System.Text.StringBuilder();
            // Only one of the two codes is normally set, so joining them yields whichever one is
            // present.
            string temp_cse = CTS_CSE_HoldingCurrentSelectedValue.wave_code + CTS_CSE_HoldingCurrentSelectedValue.CSE_code;

            if (temp_cse != "")
            {
                textBuild.Append("[" + temp_cse + "]");
            }
            if (CTS_CSE_HoldingCurrentSelectedValue.noise_name != "")
            {
                // The leading space is appended even when no code bracket came before it, so a
                // noise-only result reads "current tracking value: [...]".
                textBuild.Append(" [" + CTS_CSE_HoldingCurrentSelectedValue.noise_name + "]");
            }
            if (textBuild.ToString() != "")
            {
                return "current tracking value:" + textBuild.ToString();
            }
            else
            {
                return "current tracking value:None";
            }
        }

        /// <summary>
        /// Returns "1" or "0" as text rather than a bool; the default is "1".
        /// </summary>
        public static string get_if_auto_tracking()
        {            
            return CTS_CSE_HoldingCurrentSelectedValue.if_auto_tracking;            
        }

        public static void set_if_auto_tracking(bool set_auto_track)
        {
            if (set_auto_track == true)
            {                
                CTS_CSE_HoldingCurrentSelectedValue.if_auto_tracking = "1";
            }
            else
            {                
                CTS_CSE_HoldingCurrentSelectedValue.if_auto_tracking = "0";
            }
        }
        
        public static string ejet_uu_aid_03_ctrl_Reload_Flag = "";
        public static string ejet_uu_aid_01_ctrl_Reload_Flag = "";
        public static string ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "";
        public static string ejet_uu_aid_04_ctrl_Reload_Flag = "";

        public static string webServiceGlobalSecurityCode = "ALLOW_IN";

        public static bool if_USB_get_connection_global = false;

        public static string current_testing_name_global = "";
        public static string current_report_type = "";

        public static bool NeedTestCAL50000 = true;
        public static bool IsExcluded = false;
        public static string aid01_test_Analog_Report_Type = "";
    }
}
