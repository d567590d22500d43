/*
 * Builds SQL text for aid01_test_result_master_line: an INSERT of one result line, an UPDATE of
 * its non-key columns and a DELETE by aid, plus a query that returns every row as a DataView
 * through evteRio.DBfunc.db_getDV. The INSERT, UPDATE and DELETE texts are only returned, and the
 * UPDATE identifies a line by wave_code, amplitude_code, lead_code and record_line.
 */
using System;
using System.Data; 
using System.Globalization;
using System.Text;

namespace NorteVel
{
    class db_aid01_test_result_master_line
    {
        /// <summary>
        /// Every value except record_line is written as a quoted literal with its quotes doubled.
        /// record_line must parse as a number and goes in bare, so "4" yields ,4, between the
        /// lead_code and testing_input_value literals.
        /// </summary>
        public static string  add ( string aid 
	,string wave_code 
	,string amplitude_code 
	,string lead_code 
	,string record_line 
	,string testing_input_value 
	,string compare_standard_value 
	,string standard_range 
	,string result_difference 
	,string if_removed 
	,string test_result 
	,string sequence )
        {
return "INSERT INTO aid01_test_result_master_line" 
+" (" 
+ "aid" +"," +"wave_code" +"," +"amplitude_code" +"," +"lead_code" +"," 
+ "record_line" +"," +"testing_input_value" +"," +"compare_standard_value" +"," +"standard_range" +"," 
+ "result_difference" +"," +"if_removed" +"," +"test_result" +"," +"sequence" +")" 
+" VALUES " 
+ "('" + aid.Replace("'","''") +"','"
 + wave_code.Replace("'","''") +"','"
 + amplitude_code.Replace("'","''") +"','"
 + lead_code.Replace("'","''") +"',"
 + numeric_value(record_line) +",'"
 + testing_input_value.Replace("'","''") +"','"
 + compare_standard_value.Replace("'","''") +"','"
 + standard_range.Replace("'","''") +"','"
 + result_difference.Replace("'","''") +"','"
 + if_removed.Replace("'","''") +"','"
 + test_result.Replace("'","''") +"','"
 + sequence.Replace("'","''") +"')";
} //add

/// <summary>
/// An argument equal to general.eJetMicro_SystemVariable_null_string() leaves its column out of the
/// SET list; the four key arguments are never tested against it and go straight into the WHERE
/// clause.
/// </summary>
public static string  update (         string aid 
	,string wave_code 
	,string amplitude_code 
	,string lead_code 
	,string record_line 
	,string testing_input_value 
	,string compare_standard_value 
	,string standard_range 
	,string result_difference 
	,string if_removed 
	,string test_result 
	,string sequence )
{
StringBuilder sb=new StringBuilder(); 
sb.Append("update aid01_test_result_master_line set ");
bool sb_fields_started=false;
if(aid!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("aid='"+aid.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"aid='"+aid.Replace("'", "''")+"'");
}
} //aid
if(testing_input_value!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("testing_input_value='"+testing_input_value.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"testing_input_value='"+testing_input_value.Replace("'", "''")+"'");
}
} //testing_input_value
if(compare_standard_value!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("compare_standard_value='"+compare_standard_value.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"compare_standard_value='"+compare_standard_value.Replace("'", "''")+"'");
}
} //compare_standard_value
if(standard_range!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("standard_range='"+standard_range.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"standard_range='"+standard_range.Replace("'", "''")+"'");
}
} //standard_range
if(result_difference!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("result_difference='"+result_difference.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"result_difference='"+result_difference.Replace("'", "''")+"'");
}
} //result_difference
if(if_removed!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("if_removed='"+if_removed.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"if_removed='"+if_removed.Replace("'", "''")+"'");
}
} //if_removed
if(test_result!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("test_result='"+test_result.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"test_result='"+test_result.Replace("'", "''")+"'");
}
} //test_result
if(sequence!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("sequence='"+sequence.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"sequence='"+sequence.Replace("'", "''")+"'");
}
} //sequence

sb.Append(" where ");
sb.Append("wave_code='"+wave_code.Replace("'", "''")+"'");
sb.Append(" and ");
sb.Append("amplitude_code='"+amplitude_code.Replace("'", "''")+"'");
sb.Append(" and ");
// lead_code must parse as a number here or the call throws ArgumentException before returning any
// text.
sb.Append("lead_code="+numeric_value(lead_code)+" ");
sb.Append(" and ");
sb.Append("record_line="+numeric_value(record_line)+" ");
return sb.ToString ();
}//update

/// <summary>
/// Deletes every line whose aid matches, which can be many rows; aid must parse as a number and is
/// written unquoted.
/// </summary>
public static string  remove(string aid)
{
        return "delete " 
        + "from aid01_test_result_master_line "
        + "where " + "aid" + "=" + numeric_value(aid) +" ";
}//remove

/// <summary>
/// Validation only: the parsed decimal is discarded and the input text is returned, so the SQL
/// carries exactly what the caller passed, for example "07" stays "07".
/// </summary>
private static string numeric_value(string value)
{
decimal parsed;
if(!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
{
throw new ArgumentException("Numeric value expected: " + value);
}
return value;
}

/// <summary>
/// This query is run through evteRio.DBfunc.db_getDV and its DataView is returned, with rows sorted
/// by wave_code then amplitude_code.
/// </summary>
public static DataView  getdv_all()
{
return evteRio.DBfunc.db_getDV("select * from aid01_test_result_master_line order by wave_code,amplitude_code  ");
}
    }
}
