/*
 * Verifies a license against a remote SOAP service and records the result in a local table. It
 * builds a machine identifier from the first processor ID and the first baseboard serial that WMI
 * reports. It then confirms connectivity by looking for a fixed phrase in a check page, and sends
 * the license id, password, machine id and a configured passcode to the service. A reply that
 * contains the success marker is split on commas into start, expiry, machine and network times,
 * which are inserted or updated in license_data_mivoza through db_license_data_mivoza. Success
 * returns an empty string and every failure returns a non-empty message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Management;
using System.Collections;
using System.ServiceModel;

namespace MECG
{
    class WebService
    {
        /// <summary>
        /// Returns "" on success; any other value is a message for the caller, coming from the
        /// connectivity check, the service reply itself, or a local database failure.
        /// </summary>
        public static string check_licanse(string license_id, string password)
        {
            string localmachineid = string.Empty;

            // Only the first Win32_Processor instance is read, because the break leaves the loop
            // after one. If WMI returns no instance, the processor part stays empty.
            ManagementClass mc_wb = new ManagementClass("win32_processor");
            ManagementObjectCollection moc_wb = mc_wb.GetInstances();
            string my_str_hardwareid = "";
            foreach (ManagementObject mo_wb in moc_wb)
            {
                my_str_hardwareid = mo_wb.Properties["processorID"].Value.ToString();
                break;
            }
            // The same first-instance rule applies to the baseboard serial; string concatenation
            // below treats a null serial as empty, so the id is then just the processor ID.
            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");

            ManagementObjectCollection moc = mos.Get();
            string my_motherboard_id = "";
            foreach (ManagementObject mo in moc)
            {
                my_motherboard_id = (string)mo["SerialNumber"];
                break;
            }
            // Example: processor part P and serial S give PS with no separator, and this exact
            // concatenation is both sent to the service and stored locally.
            localmachineid = my_str_hardwareid + my_motherboard_id;

            // Connectivity is judged only by whether the returned page text contains the literal
            // phrase; any text without it ends the check before the service is contacted.
            string GetHttp = evteRio.StringFunction.GetPageHTML(CTS_CSE_HoldingCurrentSelectedValue.webservice_internet_check, 900, "UTF-8");
            int succ = GetHttp.IndexOf("Connection Success!!", 0);
            if (succ < 0)
            {
                return "We could not find the internet connection!!";
            }

            Multichannel_ECG.ServiceReference1.WebServiceLicenseSoapClient oInvoice = new Multichannel_ECG.ServiceReference1.WebServiceLicenseSoapClient();
            if (oInvoice != null)
            {
                string SendMachineNumber = localmachineid;
                string passcode = CTS_CSE_HoldingCurrentSelectedValue.webservice_passcode;
                string sResult = "";
                // Any exception from the SOAP call is collapsed into one fixed message, and the
                // shared verification flag is left as it was.
                try
                {
                    sResult = oInvoice.GetLicenseRegister(license_id, password, SendMachineNumber, passcode);
                }
                catch
                {
                    return "Error Server busy 23982374!";
                }

                // A reply without the success marker is passed back verbatim, so the service's own
                // rejection text reaches the caller.
                succ = sResult.IndexOf("SucessVerify@eJetMicro!!", 0);
                if (succ < 0)
                {
                    return sResult;
                }

                // The reply must carry at least five comma-separated fields, and fields 1 to 4 are
                // used. Example: a reply of marker,A,B,C,D yields start A, expiry B, machine time
                // C and network time D.
                string[] buffer = sResult.Split(',');
                string VerifyStartDateTime = buffer[1];
                string VerifyExpiredDateTime = buffer[2];
                string VerifyMachineTime = buffer[3];
                string VerifyNetworkTime = buffer[4];

                // Looks for an existing row for this license id; the quote doubling keeps the id
                // inside the SQL literal.
                string SqlOfficial = " select * from license_data_mivoza where license_id='" + license_id.Replace("'", "''") + "' ";
                System.Data.DataView dtLogIn = evteRio.DBfunc.db_getDV(SqlOfficial);

                // The flag is cleared before the local write and set again only after that write
                // succeeds, so a failed write leaves it false.
                CTS_CSE_HoldingCurrentSelectedValue.if_pass_trial_version_verifaction = false;
                if (dtLogIn.Count <= 0)
                {
                    // No row exists for this license, so the table is emptied and a single row
                    // with aid 1 is inserted in the same batch. The table then holds only the
                    // newly verified license.
                    ArrayList listfortransaction = new ArrayList();
                    listfortransaction.Clear();
                    string sql = "";

                    sql = " delete from license_data_mivoza ";
                    listfortransaction.Add(sql);

                    string aid;
                    string license_id2 = license_id;
                    string password2 = password;
                    string start_date = VerifyStartDateTime;
                    string expired_date = VerifyExpiredDateTime;
                    string customer_display_name = "";
                    string customer_register_machine_id = localmachineid;
                    string customer_register_time = VerifyMachineTime;
                    string customer_last_verify_time = VerifyNetworkTime;

                    aid = "1";
                    sql = db_license_data_mivoza.add(aid, license_id2, password2, start_date, expired_date, customer_display_name, customer_register_machine_id, customer_register_time, customer_last_verify_time);

                    listfortransaction.Add(sql);
                    string[] StrArray;
                    StrArray = (string[])listfortransaction.ToArray(typeof(string));
                    // An empty message from the batch means success; anything else is reported as
                    // a fixed local error.
                    string message = evteRio.DBfunc.DB_doCommandS(StrArray);
                    if (message != "")
                    {
                        return "Error local busy 934629!";
                    }
                    CTS_CSE_HoldingCurrentSelectedValue.if_pass_trial_version_verifaction = true;
                    return "";
                }
                else
                {
                    // An existing row is updated in place, keyed by license id. Display name and
                    // machine id are passed as the null sentinel, which the update builder skips,
                    // so the stored machine id is kept while the dates and password are refreshed.
                    string aid = "1";
                    string license_id2 = license_id;
                    string password2 = password;
                    string start_date = VerifyStartDateTime;
                    string expired_date = VerifyExpiredDateTime;
                    string customer_display_name = general.eJetMicro_SystemVariable_null_string();
                    string customer_register_machine_id = general.eJetMicro_SystemVariable_null_string();
                    string customer_register_time = VerifyMachineTime;
                    string customer_last_verify_time = VerifyNetworkTime;

                    string sql = db_license_data_mivoza.update(aid, license_id, password2, start_date, expired_date, customer_display_name, customer_register_machine_id, customer_register_time, customer_last_verify_time);

                    string message = evteRio.DBfunc.DB_doCommand(sql);
                    if (message != "")
                    {
                        return "Error local busy 5344578!";
                    }
                    CTS_CSE_HoldingCurrentSelectedValue.if_pass_trial_version_verifaction = true;
                    return "";
                }
            }
            return "Error No Processing was found!!";
        }
    }
}
