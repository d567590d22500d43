/*
 * Builds INSERT and UPDATE text for the local license_data_mivoza table. update leaves out any
 * column whose value equals general.eJetMicro_SystemVariable_null_string() and selects the row by
 * license_id. WebService.check_licanse calls add with aid "1" right after deleting every row, and
 * calls update with the null-string marker for the display name and machine id, so those two
 * columns keep their first stored values.
 */
using System;
using System.Text;

namespace NorteVel
{
    /// <summary>
    /// Builds SQL for the local license_data_mivoza table. Values are quoted with each ' doubled.
    /// aid is inserted unquoted and must be numeric.
    /// </summary>
    class db_license_data_mivoza
    {
        ///////////////////////////////////////////////////////////// db_add_license_data_mivoza
        public static string add(string aid, string license_id, string password, string start_date, string expired_date, string customer_display_name, string customer_register_machine_id, string customer_register_time, string customer_last_verify_time)
        {
            // Every value except aid is quoted. A null argument throws on Replace.
            return "INSERT INTO license_data_mivoza (aid,license_id,password,start_date,expired_date,customer_display_name,customer_register_machine_id,customer_register_time,customer_last_verify_time) VALUES ( " + aid.Replace("'", "''") + " ,'" + license_id.Replace("'", "''") + "','" + password.Replace("'", "''") + "','" + start_date.Replace("'", "''") + "','" + expired_date.Replace("'", "''") + "','" + customer_display_name.Replace("'", "''") + "','" + customer_register_machine_id.Replace("'", "''") + "','" + customer_register_time.Replace("'", "''") + "','" + customer_last_verify_time.Replace("'", "''") + "')";
        }
        ///////////////////////////////////////////////////////////// db_update_license_data_mivoza
        public static string update(string aid, string license_id, string password, string start_date, string expired_date, string customer_display_name, string customer_register_machine_id, string customer_register_time, string customer_last_verify_time)
        {
            System.Text.StringBuilder sqlstr;
            // Set after the first column is written, so each later column is prefixed with a
            // comma. For example, giving only start_date and expired_date yields "set
            // start_date='a',expired_date='b' where license_id='x'".
            bool if_update_fields = false;
            sqlstr = new System.Text.StringBuilder();
            sqlstr.Append("update license_data_mivoza set ");
            // The null-string marker means "leave this column unchanged". At least one value must
            // differ from it for the SET list to hold anything.
            if (aid != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("aid=" + aid.Replace("'", "''") + " ");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",aid=" + aid.Replace("'", "''") + " ");
                }
            }
            if (password != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("password='" + password.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",password='" + password.Replace("'", "''") + "'");
                }
            }
            if (start_date != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("start_date='" + start_date.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",start_date='" + start_date.Replace("'", "''") + "'");
                }
            }
            if (expired_date != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("expired_date='" + expired_date.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",expired_date='" + expired_date.Replace("'", "''") + "'");
                }
            }
            if (customer_display_name != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("customer_display_name='" + customer_display_name.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",customer_display_name='" + customer_display_name.Replace("'", "''") + "'");
                }
            }
            // When the marker is passed here, as check_licanse does, the stored machine id is not
            // overwritten.
            if (customer_register_machine_id != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("customer_register_machine_id='" + customer_register_machine_id.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",customer_register_machine_id='" + customer_register_machine_id.Replace("'", "''") + "'");
                }
            }
            if (customer_register_time != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("customer_register_time='" + customer_register_time.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",customer_register_time='" + customer_register_time.Replace("'", "''") + "'");
                }
            }
            if (customer_last_verify_time != general.eJetMicro_SystemVariable_null_string())
            {
                if (if_update_fields == false)
                {
                    sqlstr.Append("customer_last_verify_time='" + customer_last_verify_time.Replace("'", "''") + "'");
                    if_update_fields = true;
                }
                else
                {
                    sqlstr.Append(",customer_last_verify_time='" + customer_last_verify_time.Replace("'", "''") + "'");
                }
            }
            // license_id is only the key and is never in SET. Rows with another license_id are
            // untouched.
            sqlstr.Append(" where ");
            sqlstr.Append("license_id='" + license_id.Replace("'", "''") + "'");
            return sqlstr.ToString();
        }


    }
}
