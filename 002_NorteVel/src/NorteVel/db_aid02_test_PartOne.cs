/*
 * Builds SQL text for aid02_test_PartOne, whose rows hold four input values per wave_code and
 * record_line: an INSERT, an UPDATE of supplied columns, a DELETE and a filtered SELECT. Each
 * method returns text only, and wave_code with record_line picks out the rows in update and
 * remove.
 */
using System;
using System.Globalization;
using System.Text;

namespace NorteVel
{
    class db_aid02_test_PartOne
    {
        /// <summary>
        /// Every value, aid, record_line and sequence included, is written as a quoted literal
        /// after quote doubling, with no numeric check; a null argument throws
        /// NullReferenceException at its Replace call.
        /// </summary>
        public static string  add ( string aid 
	,string wave_code 
	,string record_line 
	,string PD_ms_input 
	,string PRI_ms_input 
	,string QRSD_ms_input 
	,string QT_ms_input 
	,string sequence )
        {
return "INSERT INTO aid02_test_PartOne" 
+" (" 
+ "aid" +"," +"wave_code" +"," +"record_line" +"," +"PD_ms_input" +"," 
+ "PRI_ms_input" +"," +"QRSD_ms_input" +"," +"QT_ms_input" +"," +"sequence" +")" 
+" VALUES " 
+ "('" + aid.Replace("'","''") +"','"
 + wave_code.Replace("'","''") +"','"
 + record_line.Replace("'","''") +"','"
 + PD_ms_input.Replace("'","''") +"','"
 + PRI_ms_input.Replace("'","''") +"','"
 + QRSD_ms_input.Replace("'","''") +"','"
 + QT_ms_input.Replace("'","''") +"','"
 + sequence.Replace("'","''") +"')";
} //add

/// <summary>
/// Optional columns are written only when they differ from
/// general.eJetMicro_SystemVariable_null_string(), and the first written column gets no leading
/// comma because sb_fields_started is still false. aid and sequence must parse as numbers, while
/// the four inputs are quoted text.
/// </summary>
public static string  update ( string aid 
	,string wave_code 
	,string record_line 
	,string PD_ms_input 
	,string PRI_ms_input 
	,string QRSD_ms_input 
	,string QT_ms_input 
	,string sequence )
{
StringBuilder sb=new StringBuilder(); 
sb.Append("update aid02_test_PartOne set ");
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
if(PD_ms_input!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("PD_ms_input='"+PD_ms_input.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"PD_ms_input='"+PD_ms_input.Replace("'", "''")+"'");
}
} //PD_ms_input
if(PRI_ms_input!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("PRI_ms_input='"+PRI_ms_input.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"PRI_ms_input='"+PRI_ms_input.Replace("'", "''")+"'");
}
} //PRI_ms_input
if(QRSD_ms_input!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("QRSD_ms_input='"+QRSD_ms_input.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"QRSD_ms_input='"+QRSD_ms_input.Replace("'", "''")+"'");
}
} //QRSD_ms_input
if(QT_ms_input!=general.eJetMicro_SystemVariable_null_string())
{
if(sb_fields_started==false)
{
sb.Append("QT_ms_input='"+QT_ms_input.Replace("'", "''")+"'");
sb_fields_started=true;
}
else
{
sb.Append(","+"QT_ms_input='"+QT_ms_input.Replace("'", "''")+"'");
}
} //QT_ms_input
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

// wave_code and record_line form the key and are never set; a record_line that fails the numeric
// check throws after the SET list is built, so no partial text is returned.
sb.Append(" where ");
sb.Append("wave_code='"+wave_code.Replace("'", "''")+"'");
sb.Append(" and ");
sb.Append("record_line="+numeric_value(record_line)+" ");
return sb.ToString ();
}//update

/// <summary>
/// Deletes the rows for one wave_code and record_line; W1 and 2 give where wave_code='W1' and
/// record_line=2.
/// </summary>
public static string  remove(string wave_code,string record_line)
{
        return "delete " 
        + "from aid02_test_PartOne "
        + "where " + "wave_code" + "='" + wave_code.Replace("'","''") +"'"
        + " and "
        + "record_line" + "=" + numeric_value(record_line) +" ";
}//remove

/// <summary>
/// "Digital" keeps record_line 0 and "Analog" keeps record_line above 0; any other search_type
/// keeps every record_line before the "and" filters.
/// </summary>
public static string test_search(string wave_code ,string search_type ,string record_line)
{
StringBuilder sb=new StringBuilder(); 
sb.Append(" select * from aid02_test_PartOne ");

switch (search_type)
{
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

if(record_line!="")
{
sb.Append(" and record_line=" + numeric_value(record_line) + " ");
}

if(!CTS_CSE_HoldingCurrentSelectedValue.NeedTestCAL50000)
{
//leave out the calibration waveform when it is not to be tested
sb.Append(" and wave_code <> 'CAL50000' ");
} 

// Rows come back ordered by wave_code, then record_line, whichever filters were applied.
sb.Append(" order by wave_code,record_line ");
return sb.ToString();
} //test_search

/// <summary>
/// Throws ArgumentException for text that does not parse as a decimal with NumberStyles.Float under
/// the invariant culture, and otherwise returns the text as given.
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
