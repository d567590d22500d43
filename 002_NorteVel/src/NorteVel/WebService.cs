/*
 * Builds a machine fingerprint from the first processor ID and the first baseboard serial number
 * read through WMI, then checks that a known web page is reachable, then asks the license web
 * service to register the license with that fingerprint. If the reply carries the success marker,
 * the method splits the comma-separated reply and stores the start, expiry, registration and
 * last-verify times in the local license_data_mivoza table, using the SQL built by
 * db_license_data_mivoza. It returns "" on success and a message otherwise. It sets
 * CTS_CSE_HoldingCurrentSelectedValue.if_pass_trial_version_verifaction to true only on the two
 * paths that return "".
 */
using System;

using System.Collections; 
using System.Data;
using System.Management; 

using evteRio;

namespace NorteVel
{
    class WebService
    {
        ///////////////////////////////////////////////////////// check_licanse 
        public static string check_licanse(string license_id, string password)
        {
            string check_sum_code = string.Empty;

            #region ///////////////////////// Get cpu id and board id.
            ManagementClass mc;

            string strCpuInfo = "";

            mc = new ManagementClass("win32_processor");
            ManagementObjectCollection moc = mc.GetInstances();
            // The break keeps only the first processor instance that WMI enumerates. With no
            // instance, strCpuInfo stays "".
            foreach (ManagementObject mo in moc)
            {
                strCpuInfo = mo.Properties["processorID"].Value.ToString();
                break;
            }

            ManagementObjectSearcher searcher;
            searcher = new ManagementObjectSearcher
                    ("SELECT * FROM Win32_BaseBoard");
            ManagementObjectCollection queryCollection = searcher.Get();

            string board;
            board = "";
            foreach (ManagementObject m in queryCollection)
            {
                // Only the first board is read. A null SerialNumber leaves board null, and the
                // concatenation below treats that as "".
                board = (string)m["SerialNumber"];
                break;
            }

            // The two values are joined with no separator. For example, CPU "ABC" and board "123"
            // give "ABC123".
            check_sum_code = strCpuInfo + board;
            #endregion ///////////////////////// 

            // The check passes only if the fetched page contains the literal text "Connection
            // Success!!".
            if (StringFunction.GetPageHTML(CTS_CSE_HoldingCurrentSelectedValue.webservice_internet_check, 900, "UTF-8").IndexOf("Connection Success!!", 0) < 0)
            {
                return "We could not find the internet connection!!";
            }
            else
            {
                ;
            }
        
            // use Service Reference to set up 
            Multichannel_ECG.ServiceReference1.WebServiceLicenseSoapClient nobj = new Multichannel_ECG.ServiceReference1.WebServiceLicenseSoapClient();

            string check_sum = check_sum_code;
            string pass_code = CTS_CSE_HoldingCurrentSelectedValue.webservice_passcode;

            if (nobj != null)
            {
                string ans1="";
                try
                {
                    // Any exception from the service call becomes the fixed busy message, so the
                    // caller never sees the exception itself.
                    ans1 = nobj.GetLicenseRegister(license_id, password, check_sum, pass_code);
                }
                catch 
                {
                    return "Error Server busy 23982374!";
                }
               
                // A reply without the success marker is returned as it is, so the server's own
                // rejection text reaches the caller.
                if (ans1.IndexOf("SucessVerify@eJetMicro!!", 0) < 0)
                {
                    return ans1;
                }
                else
                {
                    ;
                }
                // The reply must have at least five comma-separated fields. Field 0 holds the
                // marker and fields 1 to 4 hold the values below; fewer fields throw
                // IndexOutOfRangeException. For example, "M,s,e,r,v" gives start "s" and expiry
                // "e".
                string[] MyValue = ans1.Split(',');

                string start_date = MyValue[1];
                string expired_date = MyValue[2];
                string customer_register_time = MyValue[3];
                string customer_last_verify_time = MyValue[4];

             

                DataView dv_db_main_db_license_data_mivoza;
                string sqlstr; 
              
                dv_db_main_db_license_data_mivoza = DBfunc.db_getDV(" select * from license_data_mivoza where license_id='" + license_id.Replace("'", "''") + "' ");
                // The flag is cleared before any local write, so a failed write leaves it false.
                CTS_CSE_HoldingCurrentSelectedValue.if_pass_trial_version_verifaction = false; 
                // When no row exists for this license, every row in the table is deleted and one
                // row with aid 1 is inserted. Both statements run as one batch, and this license
                // becomes the only row.
                if (dv_db_main_db_license_data_mivoza.Count <= 0)
                {
                    ArrayList sqlstrs = new ArrayList();
                    sqlstrs.Clear();

                    sqlstr = " delete from license_data_mivoza ";
                    sqlstrs.Add(sqlstr);

                    string aid = "1";
                    // The display name is stored as "", and the machine-id column receives the
                    // fingerprint.
                    sqlstr = db_license_data_mivoza.add(aid, license_id, password, start_date, expired_date,
                                                           "", check_sum_code, customer_register_time, customer_last_verify_time);
                    sqlstrs.Add(sqlstr);

                    // DB_doCommandS signals success with ""; any other result counts as a failure.
                    if (DBfunc.DB_doCommandS((string[])sqlstrs.ToArray(typeof(string))) != "")
                    {
                        return "Error local busy 934629!";
                    }
                    else
                    {
                        ;
                    }
                    CTS_CSE_HoldingCurrentSelectedValue.if_pass_trial_version_verifaction = true; 
                    return "";
                }
                else
                {
                    string aid = "1";
                    string start_date_local = start_date;
                    string expired_date_local = expired_date;

                    // For an existing row, the null-string marker is passed for the display name
                    // and machine id, so update leaves those columns out. The fingerprint stored
                    // at first registration is kept.
                    if (DBfunc.DB_doCommand(db_license_data_mivoza.update(aid, license_id, password, start_date_local, 
                                                                             expired_date_local, general.eJetMicro_SystemVariable_null_string(), 
                                                                             general.eJetMicro_SystemVariable_null_string(), 
                                                                             customer_register_time, customer_last_verify_time)) != "")
                    {
                        return "Error local busy 5344578!";
                    }
                    else
                    {
                        ;
                    }

                    CTS_CSE_HoldingCurrentSelectedValue.if_pass_trial_version_verifaction = true;
                    return "";
                }
            }
            {
                // This is reached only when nobj is null, because every path inside the if
                // returns.
                return "Error No Processing was found!!";
            }
        }
    }
}
