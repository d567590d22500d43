/*
 * Builds one UPDATE statement for aid01_test_result_master that writes a test's result and summary
 * counts, keyed by amplitude_code and record_line. An optional argument equal to
 * general.eJetMicro_SystemVariable_null_string() is left out of the SET list, and the statement is
 * only returned as text, not run.
 */
using System;
using System.Globalization;
using System.Text;

namespace NorteVel
{ 
    class db_aid01_test_result_master  
    {
       /// <summary>
       /// Only test_result and test_result_desccription go in as quoted text. aid, the seven record
       /// counts, pass_rate and sequence must parse as numbers and are written bare, so "12"
       /// becomes total_tested_records=12 while "12 rows" throws ArgumentException.
       /// </summary>
       public static string  update (         string aid 
	,string amplitude_code 
	,string record_line 
	,string test_result 
	,string test_result_desccription 
	,string total_should_tested_records 
	,string total_tested_records 
	,string total_tested_valid_records 
	,string pass_records 
	,string fail_records 
	,string excluded_records 
	,string pass_rate 
	,string remaining_untested_records 
	,string sequence )
{
StringBuilder sb=new StringBuilder(); 
sb.Append("update aid01_test_result_master set ");
// Set once the first column is written; every later column then starts with a comma, so any
// combination of supplied columns yields a list with no leading or doubled comma.
bool sb_fields_started=false;
if(aid!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("aid="+numeric_value(aid)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"aid="+numeric_value(aid)+" ");
}
} //aid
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
if(test_result_desccription!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("test_result_desccription='"+test_result_desccription.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"test_result_desccription='"+test_result_desccription.Replace("'", "''")+"'");
}
} //test_result_desccription
if(total_should_tested_records!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("total_should_tested_records="+numeric_value(total_should_tested_records)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"total_should_tested_records="+numeric_value(total_should_tested_records)+" ");
}
} //total_should_tested_records
if(total_tested_records!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("total_tested_records="+numeric_value(total_tested_records)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"total_tested_records="+numeric_value(total_tested_records)+" ");
}
} //total_tested_records
if(total_tested_valid_records!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("total_tested_valid_records="+numeric_value(total_tested_valid_records)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"total_tested_valid_records="+numeric_value(total_tested_valid_records)+" ");
}
} //total_tested_valid_records
if(pass_records!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("pass_records="+numeric_value(pass_records)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"pass_records="+numeric_value(pass_records)+" ");
}
} //pass_records
if(fail_records!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("fail_records="+numeric_value(fail_records)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"fail_records="+numeric_value(fail_records)+" ");
}
} //fail_records
if(excluded_records!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("excluded_records="+numeric_value(excluded_records)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"excluded_records="+numeric_value(excluded_records)+" ");
}
} //excluded_records
// pass_rate goes through the same check as the counts, so a value such as "87.5" is accepted while
// "87.5%" throws.
if(pass_rate!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("pass_rate="+numeric_value(pass_rate)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"pass_rate="+numeric_value(pass_rate)+" ");
}
} //pass_rate
if(remaining_untested_records!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("remaining_untested_records="+numeric_value(remaining_untested_records)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"remaining_untested_records="+numeric_value(remaining_untested_records)+" ");
}
} //remaining_untested_records
if(sequence!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("sequence="+numeric_value(sequence)+" ");
sb_fields_started=true;
}
else
{
sb.Append(","+"sequence="+numeric_value(sequence)+" ");
}
} //sequence

// amplitude_code and record_line are used only as the key; with keys A1 and 3 the clause reads
// where amplitude_code='A1' and record_line=3.
sb.Append(" where ");
sb.Append("amplitude_code='"+amplitude_code.Replace("'", "''")+"'");
sb.Append(" and ");
sb.Append("record_line="+numeric_value(record_line)+" ");
return sb.ToString ();
}//update

/// <summary>
/// Parses under the invariant culture only to validate, then returns the caller's text unchanged,
/// so "3.0" stays "3.0". Unparsable or null input throws ArgumentException naming the value.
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
    }
}
