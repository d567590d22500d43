/*
 * Holds process-wide static state for the current ECG selection and shared application settings.
 * saved_wave_CSE_code and saved_noise_code record what the user picked. The get_current_* methods
 * read it back, and get_current_tracking_info turns it into a status line. noise_name is only
 * refreshed inside get_current_tracking_info, so get_current_noise_name returns the name from that
 * method's last run. Every field is static, so all callers share one copy, and the last writer
 * wins.
 */
using MECG;
using System;
using System.Linq;
using System.Text;
using evteRio;
using evteRio.Util;
using System.Windows.Forms;
using evteRio._10DB_Util;
using evteRio.Validation;

namespace MECG
{
    public class CTS_CSE_HoldingCurrentSelectedValue
    {
        /*
         * 這個存該波型的代號
         * 只有單純的波型代號如:Normal123,BidBase456,其他...
         * 並無CSE代號
         */
        private static string wave_code = "";

        /*
         * 這個存該波型的CSE代號
         * 如:CSE887
         * 因為pacingSpike有兩個參數
         * 所以其實不等同wave_code
         * 故需另開變數儲存
         */
        private static string CSE_code = "";

        /*
         * 這個存該波型的雜訊代號
         * 如:N1(會隨著按下的雜訊按鈕而有所不同)
         */
        private static string noise_code = "";

        /*
         * 這個變數存auto tracking的開啟與否
         * "1"為開啟,"0"為關閉
         * 預設為"1"
         * 當執行自動追蹤手動指定關鍵字元時將關閉自動追蹤
         * 當執行重新載入功能時將重新打開
         */
        private static string if_auto_tracking = "1";

        private static string noise_name = "";

        /*
         * 存入pacing_spike選擇的波型與其CSE code
         * 見pacing_spike.cs
         * 
         */
        public static void saved_wave_CSE_code(String pass_code)
        {
            // Both codes are cleared first because each call sets at most one of them; otherwise a
            // CSE code from an earlier pick would sit beside a new wave code.
            wave_code = "";
            CSE_code = "";

            // The removals apply anywhere in the string, not just at the end. Example: "887.CYC"
            // becomes "887" and "Normal12.CYC" becomes "Normal12".
            pass_code = (pass_code).Replace(".CYC", "").Replace("PCTH", "");

            // A 3-character remainder is treated as a bare CSE number, so "887" is stored as
            // "CSE887". The prefixed value is 6 characters long, so it cannot also pass the
            // length-8 test below.
            if ((pass_code).Length == 3)
            {
                pass_code = "CSE" + pass_code;
                CSE_code = pass_code;
            }

            // Only an 8-character remainder counts as a wave code. Any other length leaves both
            // codes empty.
            if ((pass_code).Length == 8)
                wave_code = pass_code;

        }

        //存入RWaveNoiseCheck選擇的雜訊
        //見RWaveNoiseCheck.cs
        public static void saved_noise_code(String pass_code)
        {
            // Any file name not listed here, including null, falls to the default case and clears
            // the noise selection.
            switch (pass_code)
            {
                case "50HZ.N10":
                    noise_code = "N1";
                    break;

                case "60HZ.N10":
                    noise_code = "N2";
                    break;

                case "HF_15.N10":
                    noise_code = "N3";
                    break;

                case "BL.N10":
                    noise_code = "N4";
                    break;

                default:
                    noise_code = "";
                    break;
            }
        }

        public static string get_current_wave_code()
        {
            return wave_code;
        }

        public static string get_current_CSE_code()
        {
            return CSE_code;
        }

        public static string get_current_noise_code()
        {
            return noise_code;
        }

        public static string get_current_noise_name()
        {
            return noise_name;
        }

        public static string get_current_tracking_info()
        {
            // This is the only place noise_name is recomputed from noise_code. An empty or unknown
            // noise_code gives an empty name.
            switch (noise_code)
            {
                case "N1":
                    noise_name = "50Hz noise 25uV peak";
                    break;

                case "N2":
                    noise_name = "60Hz noise 25uV peak";
                    break;

                case "N3":
                    noise_name = "HF noise 15uVrms";
                    break;

                case "N4":
                    noise_name = "Baseline noise 0.3Hz 0.5mV peak";
                    break;

                default:
                    noise_name = "";
                    break;
            }

            StringBuilder info_string = new StringBuilder();
            // Joining the two codes works because saved_wave_CSE_code leaves at least one of them
            // empty. Example: CSE887 with N1 gives "current tracking value:[CSE887] [50Hz noise
            // 25uV peak]". Noise alone gives "current tracking value: [50Hz noise 25uV peak]",
            // with a leading space.
            string wave_CSE_code_str = (wave_code + CSE_code);
            if (wave_CSE_code_str != "") info_string.Append("[" + (wave_CSE_code_str) + "]");
            if (noise_name != "") info_string.Append(" [" + noise_name + "]");

            if (info_string.ToString() != "")
            {
                return "current tracking value:" + info_string.ToString();
            }
            else
            {
                return "current tracking value:None";
            }
        }

        /// <summary>
        /// The flag is returned as the string "1" or "0", not as a bool.
        /// </summary>
        public static string get_if_auto_tracking()
        {
            return if_auto_tracking;
        }

        /// <summary>
        /// Any true value stores "1" and any false value stores "0", so the flag never holds
        /// another string through this setter.
        /// </summary>
        public static void set_if_auto_tracking(bool set_auto_track)
        {
            if (set_auto_track == true)
            {
                if_auto_tracking = "1";
            }
            else
            {
                if_auto_tracking = "0";
            }
        }

        //是不是trial版
        //若為true則為trial版
        //若為false則要執行check
        public static bool if_trial_version = false;

        //只支援http,不支援https
        //這邊連線的IP/URL要是正確存在的
        public static string webservice_internet_check = "http://cloud-check.example/Cloud/CheckConnection.htm";
        public static bool if_pass_trial_version_verifaction = false;
        public static String webservice_passcode = "PASSCODE_PLACEHOLDER";

        public static string test01_TableName = "aid01_test";

        //aid02的是分part1 part2
        public static string test02_TableName = "aid02_test_PartTwo";

        //判斷USB按鈕是顯示USB connect 還是 USB disconnect
        public static string ejet_uu_aid_03_ctrl_Reload_Flag = "";

        //判斷USB按鈕是顯示USB connect 還是 USB disconnect
        public static string ejet_uu_aid_01_ctrl_Reload_Flag = "";

        //判斷USB按鈕是顯示USB connect 還是 USB disconnect
        public static string ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "";

        //判斷USB按鈕是顯示USB connect 還是 USB disconnect
        public static string ejet_uu_aid_04_ctrl_Reload_Flag = "";

        public static string webServiceGlobalSecurityCode = "ALLOW_IN";

        public static bool if_USB_get_connection_global = false;

        public static string current_testing_name_global = "";
        public static String current_report_type = "";
        public static bool NeedTestCAL50000 = true;
        public static String aid01_test_Analog_Report_Type = "";
    }
}
