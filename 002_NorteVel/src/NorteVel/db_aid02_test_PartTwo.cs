/*
 * Builds SQL text for aid02_test_PartTwo, whose rows carry twelve lead values: an INSERT, an
 * UPDATE of supplied columns keyed by wave_code, record_line and duration_code, and a SELECT
 * filtered by search type and optional keys. None of the methods runs SQL; they return the text.
 * Quoted values have embedded single quotes doubled. Numeric ones are checked by numeric_value,
 * which throws ArgumentException on unparsable text and otherwise returns it unchanged.
 */
using System;
using System.Management;
using System.Globalization;
using System.Text;

namespace NorteVel
{
    class db_aid02_test_PartTwo
    {
        /// <summary>
        /// Column names and values are appended in matching order, eighteen of each, so a new
        /// column needs an entry at the same position in both lists. aid, record_line and sequence
        /// are bare numbers; the remaining fifteen are quoted.
        /// </summary>
        public static string  add ( string aid 
	,string wave_code 
	,string record_line 
	,string duration_code 
	,string duration_type_name 
	,string lead01v 
	,string lead02v 
	,string lead03v 
	,string lead04v 
	,string lead05v 
	,string lead06v 
	,string lead07v 
	,string lead08v 
	,string lead09v 
	,string lead10v 
	,string lead11v 
	,string lead12v 
	,string sequence )
        {
StringBuilder sb=new StringBuilder(); 
sb.Append("INSERT INTO aid02_test_PartTwo");
sb.Append(" (");
sb.Append("aid");
sb.Append(",wave_code");
sb.Append(",record_line");
sb.Append(",duration_code");
sb.Append(",duration_type_name");
sb.Append(",lead01v");
sb.Append(",lead02v");
sb.Append(",lead03v");
sb.Append(",lead04v");
sb.Append(",lead05v");
sb.Append(",lead06v");
sb.Append(",lead07v");
sb.Append(",lead08v");
sb.Append(",lead09v");
sb.Append(",lead10v");
sb.Append(",lead11v");
sb.Append(",lead12v");
sb.Append(",sequence");
sb.Append(")");
sb.Append(" VALUES ");
// The numeric check runs while the text is being built, so an unparsable aid throws before any
// statement is returned; aid "5" starts the value list as ( 5 .
sb.Append("( "+numeric_value(aid)+" ");
sb.Append(",'"+wave_code.Replace("'", "''")+"'");
sb.Append(", "+numeric_value(record_line)+" ");
sb.Append(",'"+duration_code.Replace("'", "''")+"'");
sb.Append(",'"+duration_type_name.Replace("'", "''")+"'");
// A lead value such as 1'2 is stored as '1''2', the doubled quote standing for one quote inside
// the literal.
sb.Append(",'"+lead01v.Replace("'", "''")+"'");
sb.Append(",'"+lead02v.Replace("'", "''")+"'");
sb.Append(",'"+lead03v.Replace("'", "''")+"'");
sb.Append(",'"+lead04v.Replace("'", "''")+"'");
sb.Append(",'"+lead05v.Replace("'", "''")+"'");
sb.Append(",'"+lead06v.Replace("'", "''")+"'");
sb.Append(",'"+lead07v.Replace("'", "''")+"'");
sb.Append(",'"+lead08v.Replace("'", "''")+"'");
sb.Append(",'"+lead09v.Replace("'", "''")+"'");
sb.Append(",'"+lead10v.Replace("'", "''")+"'");
sb.Append(",'"+lead11v.Replace("'", "''")+"'");
sb.Append(",'"+lead12v.Replace("'", "''")+"'");
sb.Append(", "+numeric_value(sequence)+" )");
return sb.ToString ();
} //add

/// <summary>
/// Leaves a column out when its argument equals general.eJetMicro_SystemVariable_null_string(), so
/// a caller changing only lead05v passes that value for every other optional argument. wave_code,
/// record_line and duration_code are keys only.
/// </summary>
public static string  update ( string aid 
	,string wave_code 
	,string record_line 
	,string duration_code 
	,string duration_type_name 
	,string lead01v 
	,string lead02v 
	,string lead03v 
	,string lead04v 
	,string lead05v 
	,string lead06v 
	,string lead07v 
	,string lead08v 
	,string lead09v 
	,string lead10v 
	,string lead11v 
	,string lead12v 
	,string sequence )
{
StringBuilder sb=new StringBuilder(); 
sb.Append("update aid02_test_PartTwo set ");
// False until the first column is written, after which each later column is prefixed with a comma;
// with aid 7 and lead12v x supplied, the SET list reads aid=7 ,lead12v='x'.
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
if(duration_type_name!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("duration_type_name='"+duration_type_name.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"duration_type_name='"+duration_type_name.Replace("'", "''")+"'");
}
} //duration_type_name
if(lead01v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead01v='"+lead01v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead01v='"+lead01v.Replace("'", "''")+"'");
}
} //lead01v
if(lead02v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead02v='"+lead02v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead02v='"+lead02v.Replace("'", "''")+"'");
}
} //lead02v
if(lead03v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead03v='"+lead03v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead03v='"+lead03v.Replace("'", "''")+"'");
}
} //lead03v
if(lead04v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead04v='"+lead04v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead04v='"+lead04v.Replace("'", "''")+"'");
}
} //lead04v
if(lead05v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead05v='"+lead05v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead05v='"+lead05v.Replace("'", "''")+"'");
}
} //lead05v
if(lead06v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead06v='"+lead06v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead06v='"+lead06v.Replace("'", "''")+"'");
}
} //lead06v
if(lead07v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead07v='"+lead07v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead07v='"+lead07v.Replace("'", "''")+"'");
}
} //lead07v
if(lead08v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead08v='"+lead08v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead08v='"+lead08v.Replace("'", "''")+"'");
}
} //lead08v
if(lead09v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead09v='"+lead09v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead09v='"+lead09v.Replace("'", "''")+"'");
}
} //lead09v
if(lead10v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead10v='"+lead10v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead10v='"+lead10v.Replace("'", "''")+"'");
}
} //lead10v
if(lead11v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead11v='"+lead11v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead11v='"+lead11v.Replace("'", "''")+"'");
}
} //lead11v
if(lead12v!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("lead12v='"+lead12v.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"lead12v='"+lead12v.Replace("'", "''")+"'");
}
} //lead12v
// sequence goes through the numeric check in both branches and is written unquoted.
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

// All three keys must match together, so only rows sharing this wave_code, record_line and
// duration_code are changed.
sb.Append(" where ");
sb.Append("wave_code='"+wave_code.Replace("'", "''")+"'");
sb.Append(" and ");
sb.Append("record_line="+numeric_value(record_line)+" ");
sb.Append(" and ");
sb.Append("duration_code='"+duration_code.Replace("'", "''")+"'");
return sb.ToString ();
}//update

/// <summary>
/// Search with the same Digital and Analog split; any other search_type matches every record line.
/// </summary>
public static string test_search(string wave_code ,string duration_code ,string search_type ,string record_line)
{
StringBuilder sb=new StringBuilder(); 
sb.Append(" select * from aid02_test_PartTwo ");

switch (search_type)
{
// Exact, case-sensitive matches; any other text, null included, takes the default branch.
case "Digital": sb.Append(" where record_line=0 ");
break;
case "Analog": sb.Append(" where record_line>0 ");
break;
default: sb.Append(" where 1=1 ");
break;
}

if(wave_code!="")
{
sb.Append(" and wave_code='" + wave_code.Replace("'", "''") + "' ");
}

// An empty duration_code adds no filter, so rows of every duration code for the wave are returned.
if(duration_code!="")
{
sb.Append(" and duration_code='" + duration_code.Replace("'", "''") + "' ");
}

if(record_line!="")
{
sb.Append(" and record_line=" + numeric_value(record_line) + " ");
}

// NeedTestCAL50000 is read at call time, so the same arguments can yield different SQL as that
// static flag changes.
if(!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
{
//leave out the calibration waveform when it is not to be tested
sb.Append(" and wave_code <> 'CAL50000' ");
}  

// Sorting by duration_code before record_line keeps all record lines of one duration code together
// within a wave.
sb.Append(" order by wave_code,duration_code,record_line ");

return sb.ToString();
} //test_search

/// <summary>
/// Validates only; the parsed decimal is discarded and the caller's text, such as "2.50", is
/// returned as written.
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
