/*
 * Builds SQL text for the aid01_test table: an INSERT of one row, an UPDATE that sets only the
 * columns the caller supplies, and a SELECT filtered by search type and optional keys. Each method
 * returns a string and runs nothing itself. Text values are wrapped in single quotes with embedded
 * quotes doubled. Numeric values pass through numeric_value, which throws ArgumentException on
 * text that does not parse as a number and otherwise emits the caller's text unchanged. The update
 * identifies its row by wave_code, record_line and amplitude_code, which therefore never appear in
 * its SET list.
 */
using System;
using System.Management;
using System.Globalization;
using System.Text;

namespace NorteVel
{
    class db_aid01_test
    {
        /// <summary>
        /// Columns and values are appended in the same order, so a column added to one list must be
        /// added at the same position in the other. aid, record_line and sequence go in unquoted
        /// after the numeric check. The other fifteen are quoted literals, and a null argument for
        /// any of those throws NullReferenceException at its Replace call.
        /// </summary>
        public static string  add ( string aid 
	,string wave_code 
	,string record_line 
	,string amplitude_code 
	,string amplitude_type_name 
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
sb.Append("INSERT INTO aid01_test");
sb.Append(" (");
sb.Append("aid");
sb.Append(",wave_code");
sb.Append(",record_line");
sb.Append(",amplitude_code");
sb.Append(",amplitude_type_name");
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
sb.Append("( "+numeric_value(aid)+" ");
// Doubling each single quote keeps it inside the literal: a wave_code of O'1 becomes 'O''1'.
sb.Append(",'"+wave_code.Replace("'", "''")+"'");
sb.Append(","+numeric_value(record_line)+" ");
sb.Append(",'"+amplitude_code.Replace("'", "''")+"'");
sb.Append(",'"+amplitude_type_name.Replace("'", "''")+"'");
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
sb.Append(","+numeric_value(sequence)+" )");
return sb.ToString ();
} //add

/// <summary>
/// Each optional column is compared with general.eJetMicro_SystemVariable_null_string(). An
/// argument equal to that value leaves the column out, and any other value writes it. wave_code,
/// record_line and amplitude_code are not optional; they only build the WHERE clause.
/// </summary>
public static string  update ( string aid 
	,string wave_code 
	,string record_line 
	,string amplitude_code 
	,string amplitude_type_name 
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
sb.Append("update aid01_test set ");
// Tracks whether a column has been written yet, so only the first column appended goes in without
// a leading comma; with only lead03v and sequence given, the list reads lead03v='x',sequence=5.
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
if(amplitude_type_name!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("amplitude_type_name='"+amplitude_type_name.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"amplitude_type_name='"+amplitude_type_name.Replace("'", "''")+"'");
}
} //amplitude_type_name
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
if(sequence!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("sequence='"+sequence.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"sequence="+numeric_value(sequence)+" ");
}
} //sequence

// The three key columns are appended whichever columns were set; a record_line that fails the
// numeric check throws before any text is returned.
sb.Append(" where ");
sb.Append("wave_code='"+wave_code.Replace("'", "''")+"'");
sb.Append(" and ");
sb.Append("record_line="+numeric_value(record_line)+" ");
sb.Append(" and ");
sb.Append("amplitude_code='"+amplitude_code.Replace("'", "''")+"'");
return sb.ToString ();
}//update

/// <summary>
/// search_type picks the record_line range, each non-empty key adds an equality filter, and the
/// static NeedTestCAL50000 flag is read at call time, so the same arguments can give different SQL.
/// </summary>
public static string test_search(string wave_code ,string amplitude_code ,string search_type ,string record_line)
{
StringBuilder sb=new StringBuilder(); 
sb.Append(" select * from aid01_test ");
// Any other search_type adds an always-true where clause, so each "and" filter appended below
// still has a where to follow.
switch (search_type)
{
// The cases match exactly and case-sensitively, so "digital", "ANALOG" or a null search_type takes
// the default branch.
case "Digital": sb.Append(" where record_line=0 ");
break;
case "Analog": sb.Append(" where record_line>0 ");
break;
default: sb.Append(" where 1=1 ");
break;
}
// Only the empty string skips a filter; a null wave_code passes this test and then throws
// NullReferenceException at Replace.
if(wave_code!="")
{
sb.Append(" and wave_code='" + wave_code.Replace("'", "''") + "' ");
}
if(amplitude_code!="")
{
sb.Append(" and amplitude_code='" + amplitude_code.Replace("'", "''") + "' ");
}
if(record_line!="")
{
sb.Append(" and record_line=" + numeric_value(record_line) + " ");
}

if(!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
{
//leave out the calibration waveform when it is not to be tested
sb.Append(" and wave_code<>'CAL50000' ");
}

// Rows come back grouped by wave, then by record line, with sequence ordering the rows inside one
// record line.
sb.Append(" order by wave_code, record_line, sequence ");
return sb.ToString();
}//test_search

/// <summary>
/// Checks that value parses as a decimal under the invariant culture with NumberStyles.Float, which
/// allows surrounding whitespace, a leading sign, a decimal point and an exponent but no thousands
/// separator. It then returns the original text rather than the parsed number, so "-2.5" and "1e3"
/// are emitted as written while "1,000" and null throw ArgumentException.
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
