/*
 * Reads comma-separated measurement files and turns valid rows into database update commands, one
 * routine per format: five-column CSE rows, 161- or 173-column CTS rows for one record line, and
 * six-column CSE noise rows. Each routine trims every field, checks codes against lookup tables,
 * blanks non-numeric values and queues the text returned by the db_aid0x_test update builders. A
 * row failing a check either ends the routine with a message, before the batch runs, or is
 * skipped. After the loop, all queued commands go to DBfunc.DB_doCommandS in one call. On success
 * the routine sets reload flags in CTS_CSE_HoldingCurrentSelectedValue and returns the row count
 * as text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using eJetProductBLL2CSharp;
using eJetProductDLL2CSharp;
using System.Collections;
using evteRio;
using System.Data;

namespace MECG
{
    class import_data
    {

        /// <summary>
        /// Imports CSE rows made of a code and four values. Returns the number of rows queued, e.g.
        /// "3", or an error message.
        /// </summary>
        public static string import_CSE(string FileName)
        {

            StreamReader sr = new StreamReader(FileName);
            int count = 0;
            string line;
            ArrayList DB_CommandArray = new ArrayList();
            
            // Each row is validated and its command built as it is read, but the queued commands
            // run only after the loop, so an early return skips the batch entirely.
            while ((line = sr.ReadLine()) != null)
            {
                // Fields are trimmed in place, so " 12 " and "12" are treated alike by every check
                // below.
                string[] splitData = line.Split(',');
                for (int i = 0; i < splitData.Length; i++)
                {
                    splitData[i] = splitData[i].Trim();
                }

                // Exactly five fields are required. A one-field line, such as a blank line,
                // matches neither branch and is skipped; any other count ends the import.
                if (splitData.Length == 5)
                {
                    // check column 1
                    string col1_code = DBfunc.DBNull_str(splitData[0], "");
                    // The CSE code must be exactly six characters; any other length ends the
                    // import with the column-definition message.
                    if (col1_code.Length == 6)
                    {
                        // Quotes are doubled because the code is concatenated into the SQL below;
                        // the doubled form is also what is queued for the update.
                        col1_code = col1_code.Replace("'", "''");

                        string sql_string = " select aid from CSE_code where CSE_code='" + col1_code + "'";
                        DataView dv3 = DBfunc.db_getDV(sql_string);

                        // A code absent from CSE_code stops the whole file, even when earlier rows
                        // were valid.
                        if (dv3.Count <= 0)
                        {
                            sr.Close();
                            return " [" + col1_code + "] Invalid CSE waveform number!!";
                        }

                        // check is over length or not
                        for (int i = 1; i < splitData.Length; i++)
                        {
                            // Only the four value fields are length-checked, against eight
                            // characters after trimming; "123456789" fails.
                            if (DBfunc.DBNull_str(splitData[i], "").Length > 8)
                            {
                                sr.Close();
                                return "Parameter length is too long!! At least 1 parameter length is bigger than 8 characters.";
                            }
                        }
                        // The result id and test tag come from
                        // general.eJetMicro_SystemVariable_null_string, and aid03TypeOnlyID is "0"
                        // for every CSE row.
                        string eJetMicro_CTS_CSE_waveTempResultID_CSE_testing = general.eJetMicro_SystemVariable_null_string();
                        string aid03TypeOnlyID = "0";
                        string val_col2_PEW = DBfunc.DBNull_str(splitData[1], "");
                        // Non-numeric values are not an error: they become an empty string and the
                        // row is still queued.
                        if (general.IsNumeric(val_col2_PEW) == false) { val_col2_PEW = ""; }
                        string val_col3_PW = DBfunc.DBNull_str(splitData[2], "");
                        if (general.IsNumeric(val_col3_PW) == false) { val_col3_PW = ""; }
                        string val_col4_A = DBfunc.DBNull_str(splitData[3], "");
                        if (general.IsNumeric(val_col4_A) == false) { val_col4_A = ""; }
                        string val_col5_R = DBfunc.DBNull_str(splitData[4], "");
                        if (general.IsNumeric(val_col5_R) == false) { val_col5_R = ""; }
                        string general_test_tag = general.eJetMicro_SystemVariable_null_string();
                        string stringCommand = db_aid03_test.update(
                                                eJetMicro_CTS_CSE_waveTempResultID_CSE_testing,   // eJetMicro_CTS_CSE_waveTempResultID_CSE_testing
                                                col1_code,   // col1_code
                                                aid03TypeOnlyID,   // aid03TypeOnlyID == 0
                                                val_col2_PEW,   // val_col2_PEW
                                                val_col3_PW,   // val_col3_PW
                                                val_col4_A,   // val_col4_A
                                                val_col5_R,   // val_col5_R
                                                general_test_tag);   // general_test_tag
                        DB_CommandArray.Add(stringCommand);

                        count++;
                    }
                    else
                    {
                        sr.Close();
                        return "One of the rowdatas is not correct! [First Column has to be CSE Code!! Please Read Document Imported Data Definition] ";
                    }

                }
                else if (splitData.Length > 1)
                {
                    sr.Close();
                    return "One of the Rowdata Column is not correct!!! Column has to be 5!! Please Read User Manual Document CSE Import Data Definition!!! error=" + splitData.Length;
                }

            }

            sr.Close();

            string[] sqlCMDArr = (string[])(DB_CommandArray.ToArray(typeof(string)));
            // All queued commands go in one call; a non-empty return string counts as failure and
            // is returned with a fixed code prefix.
            string error_msg = DBfunc.DB_doCommandS(sqlCMDArr);

            if (error_msg != "")
            {
                return "db create error=23466:" + error_msg;
            }

            // count is checked only after the batch call, so a file with nothing valid still makes
            // one DB_doCommandS call with an empty array; an error from that call takes precedence
            // over this message.
            if (count == 0)
            {
                return "No Valid Rows Data Were Found!";
            }

            if (error_msg == "")
            {
                
                // Set to "1" only after an error-free batch with at least one row.
                CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_03_ctrl_Reload_Flag = "1";
            }

            return count.ToString(); 
        }

        /// <summary>
        /// Imports CTS rows for one record line, as passed by the socket handler. Each accepted row
        /// yields one part-one command, three part-two commands and one command per amplitude code
        /// in dv_amplitude, all tagged with record_line.
        /// </summary>
        public static string import_CTS_by_RecordLine(string record_line, string FileName)
        {
            // Amplitude codes are read once, ordered by sequence; that order decides which
            // 12-field block of a row belongs to which code.
            string sql_String = " select * from amplitude_code order by sequence ";
            DataView dv_amplitude = DBfunc.db_getDV(sql_String);

            int count = 0;
            string line;
            ArrayList DB_CommandArray = new ArrayList();

            StreamReader sr = new StreamReader(FileName);
            while ((line = sr.ReadLine()) != null)
            {
                string[] splitData = line.Split(',');
                for (int i = 0; i < splitData.Length; i++)
                {
                    splitData[i] = splitData[i].Trim();
                }

                // Two row widths are accepted. After the wave name and four part-one values,
                // fields 5 to 40 hold part two. A 173-field row leaves 132 fields, eleven 12-field
                // amplitude blocks; a 161-field row leaves 120, ten blocks.
                if (splitData.Length == 173 || splitData.Length == 161)
                {
                    if (splitData.Length == 161)     // old version has one amplitude_code=J_amplitude not used
                    {
                        // The filter drops J_amplitude so the view has one code fewer; it is set
                        // on the shared view and never cleared in this call, so it also applies to
                        // every later row of the file.
                        dv_amplitude.RowFilter = " amplitude_code <> 'J_amplitude' ";
                    }
                    //check column 1 part 1
                    // check is over length or not
                    for (int i = 1; i < splitData.Length; i++)
                    {
                        // Every field except the wave name, amplitude blocks included, is limited
                        // to eight characters; one long field ends the import.
                        if (DBfunc.DBNull_str(splitData[i], "").Length > 8)
                        {
                            sr.Close();
                            return "Parameter length is too long!! At least 1 parameter length is bigger than 8 characters.";
                        }
                    }

                    string col1_part1 = DBfunc.DBNull_str(splitData[0], "");
                    col1_part1 = col1_part1.Replace("'", "''");

                    // The quote-doubled wave name is checked against wave_code; an unknown name
                    // ends the whole import.
                    string sql_string = " select aid from wave_code where wave_code='" + col1_part1 + "'";
                    DataView dv3 = DBfunc.db_getDV(sql_string);

                    if (dv3.Count <= 0)
                    {
                        sr.Close();
                        return " [" + col1_part1 + "] Unknown waveform name. (Don't need to test CAL20502 and CAL40000.)"; 
                    }

                    string val_col2 = DBfunc.DBNull_str(splitData[1], "");
                    if (general.IsNumeric(val_col2) == false) { val_col2 = ""; }

                    string val_col3 = DBfunc.DBNull_str(splitData[2], "");
                    if (general.IsNumeric(val_col3) == false) { val_col3 = ""; }

                    string val_col4 = DBfunc.DBNull_str(splitData[3], "");
                    if (general.IsNumeric(val_col4) == false) { val_col4 = ""; }

                    string val_col5 = DBfunc.DBNull_str(splitData[4], "");
                    if (general.IsNumeric(val_col5) == false) { val_col5 = ""; }

                    // The type and result id both come from
                    // general.eJetMicro_SystemVariable_null_string and are shared by every command
                    // built for this row.
                    string ctsaidType = general.eJetMicro_SystemVariable_null_string();
                    string eJetMicro_CTS_CSE_waveTempResultID_CTS_testing = general.eJetMicro_SystemVariable_null_string();

                    // Part one: fields 1 to 4, with non-numeric values blanked, form a single
                    // command tagged with the wave name and record line.
                    string aid02PartTypeOnlyID1 = db_aid02_test_PartOne.update(
                                            ctsaidType, 
                                            col1_part1, 
                                            record_line, 
                                            val_col2, 
                                            val_col3, 
                                            val_col4, 
                                            val_col5, 
                                            eJetMicro_CTS_CSE_waveTempResultID_CTS_testing);

                    DB_CommandArray.Add(aid02PartTypeOnlyID1);

                    //check column 1 part 2
                    int columnNo = 0;

                    // Part two reads three 12-field blocks, one per timing mode, in this order;
                    // the mode name itself is passed to each command.
                    string[] sModeArr = { "Q_duration", "R_duration", "S_duration" };
                    for (int j = 0; j < sModeArr.Length; j++)
                    {
                        string sMode = sModeArr[j];
                        string dbMode = general.eJetMicro_SystemVariable_null_string();
                        // Each block starts at j*12+5 because the counter is incremented before
                        // every read: Q takes fields 5-16, R 17-28, S 29-40.
                        columnNo = j * 12 + 4;
                        columnNo = columnNo + 1;

                        string val_col5_PW = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col5_PW) == false) { val_col5_PW = ""; }

                        columnNo = columnNo + 1;
                        string val_col7_AN = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col7_AN) == false) { val_col7_AN = ""; }

                        columnNo = columnNo + 1;
                        string val_col9_RR = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col9_RR) == false) { val_col9_RR = ""; }

                        columnNo = columnNo + 1;
                        string val_col11_PER = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col11_PER) == false) { val_col11_PER = ""; }

                        columnNo = columnNo + 1;
                        string val_col13_LPR = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col13_LPR) == false) { val_col13_LPR = ""; }

                        columnNo = columnNo + 1;
                        string val_col15_UPW = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col15_UPW) == false) { val_col15_UPW = ""; }

                        columnNo = columnNo + 1;
                        string val_col17_PEW = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col17_PEW) == false) { val_col17_PEW = ""; }

                        columnNo = columnNo + 1;
                        string val_col19_LPW = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col19_LPW) == false) { val_col19_LPW = ""; }

                        columnNo = columnNo + 1;
                        string val_col21_UPEW = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col21_UPEW) == false) { val_col21_UPEW = ""; }

                        columnNo = columnNo + 1;
                        string val_col23_LPEW = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col23_LPEW) == false) { val_col23_LPEW = ""; }

                        columnNo = columnNo + 1;
                        string val_col25_UadLPR = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col25_UadLPR) == false) { val_col25_UadLPR = ""; }

                        columnNo = columnNo + 1;
                        string val_col27_ecgInitR = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col27_ecgInitR) == false) { val_col27_ecgInitR = ""; }

                        string stringCommand = db_aid02_test_PartTwo.update(ctsaidType, col1_part1, record_line,
                                                                        sMode,  // col24TimingType
                                                            dbMode,             // dbMode col26Ignore
                                                            val_col5_PW,        // val_col5_PW
                                                            val_col7_AN,        // val_col7_AN
                                                            val_col9_RR,        // val_col9_RR
                                                            val_col11_PER,      // val_col11_PER
                                                            val_col13_LPR,      // val_col13_LPR
                                                            val_col15_UPW,      // val_col15_UPW
                                                            val_col17_PEW,      // val_col17_PEW
                                                            val_col19_LPW,      // val_col19_LPW
                                                            val_col21_UPEW,     // val_col21_UPEW
                                                            val_col23_LPEW,     // val_col23_LPEW
                                                            val_col25_UadLPR,   // val_col25_UadLPR
                                                            val_col27_ecgInitR, // val_col27_ecgInitR
                                                            eJetMicro_CTS_CSE_waveTempResultID_CTS_testing);
                        DB_CommandArray.Add(stringCommand);
                    }

                    //check column 1 part 3
                    // reset this column no.
                    columnNo = 40;
                    // Part three starts after the S block. With columnNo at 40 and incremented
                    // before each read, amplitude code j uses fields 41+12j to 52+12j. If the view
                    // holds more codes than the row has blocks, the index runs past the array and
                    // throws.
                    for (int j = 0; j < dv_amplitude.Count; j++)
                    {
                        // The code name comes from the view row, not from the file, so the file's
                        // block order must follow the sequence order.
                        string sAmplitude = DBfunc.DBNull_str(dv_amplitude[j]["amplitude_code"], "");

                        columnNo = columnNo + 1;
                        string amplitude_value = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(amplitude_value) == false) { amplitude_value = ""; }

                        columnNo = columnNo + 1;
                        string val_col6_P11 = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col6_P11) == false) { val_col6_P11 = ""; }

                        columnNo = columnNo + 1;
                        string val_col8_UP12 = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col8_UP12) == false) { val_col8_UP12 = ""; }

                        columnNo = columnNo + 1;
                        string val_col10_LP12 = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col10_LP12) == false) { val_col10_LP12 = ""; }

                        columnNo = columnNo + 1;
                        string val_col12_TUPQ = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col12_TUPQ) == false) { val_col12_TUPQ = ""; }

                        columnNo = columnNo + 1;
                        string val_col14_TLPQ = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col14_TLPQ) == false) { val_col14_TLPQ = ""; }

                        columnNo = columnNo + 1;
                        string val_col16_ASDQ = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col16_ASDQ) == false) { val_col16_ASDQ = ""; }

                        columnNo = columnNo + 1;
                        string val_col18_TDIC = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col18_TDIC) == false) { val_col18_TDIC = ""; }

                        columnNo = columnNo + 1;
                        string val_col20_TADC = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col20_TADC) == false) { val_col20_TADC = ""; }

                        columnNo = columnNo + 1;
                        string val_col22_CV = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col22_CV) == false) { val_col22_CV = ""; }

                        columnNo = columnNo + 1;
                        string val_col24_ATF = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col24_ATF) == false) { val_col24_ATF = ""; }

                        columnNo = columnNo + 1;
                        string val_col26 = DBfunc.DBNull_str(splitData[columnNo], "");
                        if (general.IsNumeric(val_col26) == false) { val_col26 = ""; }

                        string stringCommand = db_aid01_test.update(
                                                            ctsaidType,
                                                            col1_part1,
                                                            record_line,
                                                            sAmplitude,     // col27TypeA1
                                                            general.eJetMicro_SystemVariable_null_string(),// dbMode col26Ignore	SystemVariable all null string
                                                            amplitude_value,// amplitude_value
                                                            val_col6_P11, 
                                                            val_col8_UP12, 
                                                            val_col10_LP12, 
                                                            val_col12_TUPQ, 
                                                            val_col14_TLPQ, 
                                                            val_col16_ASDQ, 
                                                            val_col18_TDIC, 
                                                            val_col20_TADC, 
                                                            val_col22_CV, 
                                                            val_col24_ATF,
                                                            val_col26,
                                                            eJetMicro_CTS_CSE_waveTempResultID_CTS_testing);
                        DB_CommandArray.Add(stringCommand);
                        
                    }
                    // count tallies rows, not commands; one row adds 4 + N commands, where N is
                    // the number of codes in the view.
                    count++;
                }
                else if (splitData.Length > 1)
                {
                    sr.Close();
                    return "One of the Rowdata Column is not correct!!! Please Read User Manual Document CTS Import Data Definition!!! error=" + splitData.Length;
                }
            }

            sr.Close();

            // With nothing queued, the routine returns "0" without calling the database or
            // touching the reload flags.
            if (DB_CommandArray.Count <= 0)
            {
                return "0";
            }

            string[] sqlCMDArr = (string[])(DB_CommandArray.ToArray(typeof(string)));
            // Runs the commands from every row in one call; any error text is returned behind a
            // fixed code prefix.
            string error_msg = DBfunc.DB_doCommandS(sqlCMDArr);

            if (error_msg != "")
            {
                return "db create error=765987:" + error_msg;
            }

            if (count == 0)
            {
                return "db create error=468128:No Valid Rows Data Were Found!";
            }

            if (count > 0 && error_msg == "")
            {
               
                // Both reload flags are raised together after an error-free batch.
                CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag = "1";
                CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "1";  
            }

            return count.ToString();
        }

        /// <summary>
        /// Imports noise rows: CSE code, noise code, test code 0-5, then three numeric values.
        /// Returns the number of queued rows or a message.
        /// </summary>
        public static string import_CSE_Noise(string FileName)
        {
            int count = 0;
            string line;
            ArrayList DB_CommandArray = new ArrayList();

            StreamReader sr = new StreamReader(FileName);
            while ((line = sr.ReadLine()) != null)
            {
                string[] splitData = line.Split(',');
                for (int i = 0; i < splitData.Length; i++)
                {
                    splitData[i] = splitData[i].Trim();
                }

                // Unlike import_CSE, rows that are not six fields, or whose first field is not six
                // characters, are skipped silently instead of ending the import.
                if (splitData.Length == 6)
                {
                    // 1. first column
                    string col1_code = DBfunc.DBNull_str(splitData[0], "");
                    if (col1_code.Length == 6)
                    {
                        // check is over length or not
                        for (int i = 3; i < 6; i++)  // index 3~5 is amplitude code
                        {
                            // Only fields 3 to 5 are length-checked; the codes in fields 0 to 2
                            // have no length limit here.
                            if (DBfunc.DBNull_str(splitData[i], "").Length > 8)
                            {
                                sr.Close();
                                return "Parameter length is too long!! At least 1 parameter length is bigger than 8 characters.";
                            }
                        }
                        string eJetMicro_CTS_CSE_waveTempResultID_CSE_testing = general.eJetMicro_SystemVariable_null_string();
                        // The noise code and test code are not blanked when non-numeric; the test
                        // code is validated separately below.
                        string col2_code = DBfunc.DBNull_str(splitData[1], "");
                        string col3_test = DBfunc.DBNull_str(splitData[2], "");
                        string col4_ParameterStringValue = DBfunc.DBNull_str(splitData[3], "");
                        if (general.IsNumeric(col4_ParameterStringValue) == false) { col4_ParameterStringValue = ""; }
                        string col5_amplitude_PulseAmplitude = DBfunc.DBNull_str(splitData[4], "");
                        if (general.IsNumeric(col5_amplitude_PulseAmplitude) == false) { col5_amplitude_PulseAmplitude = ""; }
                        string col6_TriggerAmplitude = DBfunc.DBNull_str(splitData[5], "");
                        if (general.IsNumeric(col6_TriggerAmplitude) == false) { col6_TriggerAmplitude = ""; }

                        string general_test_tag = general.eJetMicro_SystemVariable_null_string();

                        // 2. check database
                        string eJetMicro_Noise_waveCode = general.eJetMicro_SystemVariable_null_string();
                        // The CSE and noise codes are quote-doubled because they are concatenated
                        // into the lookup SQL below.
                        string wavecode_where = col1_code.Replace("'", "''");
                        // eJetMicro_Noise_waveCode comes from the system variable, not from the
                        // file, and is also quote-doubled before being passed on.
                        eJetMicro_Noise_waveCode = eJetMicro_Noise_waveCode.Replace("'", "''");
                        string Old_Noisecode_where = col2_code.Replace("'", "''");

                        string sps_test_value = col3_test;

                        // The CSE code and noise code are looked up independently in aid04_test;
                        // each must appear in some row, not necessarily the same one.
                        string sql_string = " select aid from aid04_test where CSE_code='" + wavecode_where + "'  ";
                        DataView dv3 = DBfunc.db_getDV(sql_string);

                        if (dv3.Count <= 0)
                        {
                            sr.Close();
                            return " [" + wavecode_where + "] Invalid CSE waveform number! Valid waveform numbers are : '008', '011', '013', '014', '015', '021', '026', '027', '042', '061'";
                        }


                        sql_string = " select aid from aid04_test where noise_code='" + Old_Noisecode_where + "' ";
                        DataView dv5 = DBfunc.db_getDV(sql_string);

                        if (dv5.Count <= 0)
                        {
                            sr.Close();
                            // The message shows the noise code as read, not the quote-doubled form
                            // used in the lookup.
                            return " [" + col2_code + "] Invalid noise code! Valid noise codes are: 'N1', 'N2', 'N3', 'N4'";
                        }

                        // A non-numeric test code ends the import here, so Convert.ToInt32 below
                        // only sees values that passed general.IsNumeric.
                        if (general.IsNumeric(sps_test_value) == false)
                        {
                            sr.Close();
                            return " [" + sps_test_value + "] Invalide test code! Valid test code is 0~5. 0 is tested by digital signal. 1~5 is tested by analog signal.";
                        }

                        // The round trip through Int32 normalises the code, e.g. "03" becomes "3",
                        // before the 0-5 range check; the normalised text is what is stored.
                        sps_test_value = System.Convert.ToInt32(sps_test_value).ToString();
                        if (System.Convert.ToInt32(sps_test_value) < 0 || System.Convert.ToInt32(sps_test_value) > 5)
                        {
                            sr.Close();
                            return " [" + sps_test_value + "] Invalide test code! Valid test code is 0~5. 0 is tested by digital signal. 1~5 is tested by analog signal.";
                        }

                        string stringCommand = db_aid04_test.update(
                                      eJetMicro_CTS_CSE_waveTempResultID_CSE_testing,
                                      wavecode_where,
                                      col2_code,
                                      sps_test_value,
                                      eJetMicro_Noise_waveCode,
                                      col4_ParameterStringValue,
                                      col5_amplitude_PulseAmplitude, 
                                      col6_TriggerAmplitude, 
                                      general_test_tag);
                        DB_CommandArray.Add(stringCommand);

                        count++;
                    }

                }
            }

            sr.Close();
            string[] sqlCMDArr = (string[])(DB_CommandArray.ToArray(typeof(string)));
            string error_msg = DBfunc.DB_doCommandS(sqlCMDArr);

            if (error_msg != "")
            {
                // A batch error returns a fixed message without the database's own text.
                return "db create error=56382922!";
            }

            // The flag is set whenever the batch reports no error, even when nothing was queued;
            // the empty-file message is returned only afterwards.
            CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_04_ctrl_Reload_Flag = "1";

            if (count == 0)
            {
                return "No Valid Rows Data Were Found!";
            }

            return count.ToString();
        }
    }
}
