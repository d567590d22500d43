/*
 * Builds INSERT and UPDATE statements as text for license_data_mivoza, doubling single quotes in
 * every value. add writes all nine columns with aid unquoted. update writes only the fields that
 * differ from the sentinel returned by general's null-string method, and it keys the change on
 * license_id. WebService.check_licanse runs the insert after deleting all rows when the license is
 * new, and runs the update otherwise.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MECG
{
    class db_license_data_mivoza
    {
       /// <summary>
       /// aid goes in unquoted, so it must be numeric text; no argument may be null because Replace
       /// is called on each.
       /// </summary>
       public static string add(string aid, string license_id, string password, string start_date, string expired_date, string customer_display_name, string customer_register_machine_id, string customer_register_time, string customer_last_verify_time)
       {
			string sql = "INSERT INTO license_data_mivoza (aid,license_id,password,start_date,expired_date,customer_display_name,customer_register_machine_id,customer_register_time,customer_last_verify_time) " +
						"VALUES ( " + aid.Replace("'","''") + " ," +
                        "'" + license_id.Replace("'", "''") + "'," +
                        "'" + password.Replace("'", "''") + "'," +
                        "'" + start_date.Replace("'", "''") + "'," +
                        "'" + expired_date.Replace("'", "''") + "'," +
                        "'" + customer_display_name.Replace("'", "''") + "'," +
                        "'" + customer_register_machine_id.Replace("'", "''") + "'," +
                        "'" + customer_register_time.Replace("'", "''") + "'," +
                        "'" + customer_last_verify_time.Replace("'", "''") + "')";
		    return sql;
	    }
    	
        
        /// <summary>
        /// license_id is only the WHERE key and is never changed, and every row with that id is
        /// updated. Passing the sentinel for a field keeps its stored value; check_licanse does
        /// this for display name and machine id.
        /// </summary>
        public static string update(string aid, string license_id, string password, string start_date, string expired_date, string customer_display_name, string customer_register_machine_id, string customer_register_time, string customer_last_verify_time)
        {
    		System.Text.StringBuilder sSql = new System.Text.StringBuilder();
            // Firstdata tracks whether an assignment has been written, so only later ones get a
            // leading comma. Example: aid 1 and password p give set aid=1 ,password='p'.
            Boolean Firstdata = false;

		    sSql.Append("update license_data_mivoza set "); 
		    if ( aid != general.eJetMicro_SystemVariable_null_string() ) 
		    { 
			    if (Firstdata == false) 
			    { 
				    sSql.Append("aid=" + aid.Replace("'","''") + " "); 
				    Firstdata = true; 
                } 
                else 
                { 
				    sSql.Append(",aid=" + aid.Replace("'","''") + " "); 
			    } 
            } 
            if ( password != general.eJetMicro_SystemVariable_null_string() ) 
            { 
			    if (Firstdata == false) 
			    { 
				    sSql.Append("password='" + password.Replace("'","''") + "'"); 
				    Firstdata = true; 
                } 
                else 
                { 
				    sSql.Append(",password='" + password.Replace("'","''") + "'"); 
			    } 
            } 
            if ( start_date != general.eJetMicro_SystemVariable_null_string() ) 
            { 
			    if (Firstdata == false) 
			    { 
				    sSql.Append("start_date='" + start_date.Replace("'","''") + "'"); 
				    Firstdata = true; 
                } 
                else 
                { 
				    sSql.Append(",start_date='" + start_date.Replace("'","''") + "'"); 
			    } 
            } 
            if ( expired_date != general.eJetMicro_SystemVariable_null_string() ) 
            { 
			    if (Firstdata == false) 
			    { 
				    sSql.Append("expired_date='" + expired_date.Replace("'","''") + "'"); 
				    Firstdata = true; 
                } 
                else 
                { 
				    sSql.Append(",expired_date='" + expired_date.Replace("'","''") + "'"); 
			    } 
            } 
            if ( customer_display_name != general.eJetMicro_SystemVariable_null_string() ) 
            { 
			    if (Firstdata == false) 
			    { 
				    sSql.Append("customer_display_name='" + customer_display_name.Replace("'","''") + "'"); 
				    Firstdata = true; 
                } 
                else 
                { 
				    sSql.Append(",customer_display_name='" + customer_display_name.Replace("'","''") + "'"); 
			    } 
            } 
            if ( customer_register_machine_id != general.eJetMicro_SystemVariable_null_string() ) 
            { 
			    if (Firstdata == false) 
			    { 
				    sSql.Append("customer_register_machine_id='" + customer_register_machine_id.Replace("'","''") + "'"); 
				    Firstdata = true; 
                } 
                else 
                { 
				    sSql.Append(",customer_register_machine_id='" + customer_register_machine_id.Replace("'","''") + "'"); 
			    } 
            } 
            if ( customer_register_time != general.eJetMicro_SystemVariable_null_string() ) 
            { 
			    if (Firstdata == false) 
			    { 
				    sSql.Append("customer_register_time='" + customer_register_time.Replace("'","''") + "'"); 
				    Firstdata = true; 
                } 
                else 
                { 
				    sSql.Append(",customer_register_time='" + customer_register_time.Replace("'","''") + "'"); 
			    } 
            } 
            if ( customer_last_verify_time != general.eJetMicro_SystemVariable_null_string() ) 
            { 
			    if (Firstdata == false) 
			    { 
				    sSql.Append("customer_last_verify_time='" + customer_last_verify_time.Replace("'","''") + "'"); 
				    Firstdata = true; 
                } 
                else 
                { 
				    sSql.Append(",customer_last_verify_time='" + customer_last_verify_time.Replace("'","''") + "'"); 
			    } 
            } 

		    // The key is quoted and escaped the same way as the SET values.
		    sSql.Append(" where "); 
			    sSql.Append("license_id='" + license_id.Replace("'", "''") + "'");
            
		    return sSql.ToString();
	    }
    }
}
