/*
 * Imports rows from a comma-separated text file into the database, with one method for each kind
 * of data. Each method reads the file line by line, trims every field, validates the row and
 * collects the update command strings returned by a table-specific update method. The collected
 * strings run together through DBfunc.DB_doCommandS only after the whole file has been read. A row
 * that fails validation returns a message at once, so none of that file's rows reach the database.
 * After a successful run each method sets its reload flags on CTS_CSE_HoldingCurrentSelectedValue
 * and returns the row count as text, which callers tell apart from a message by checking whether
 * it is numeric.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Data;
using Newtonsoft.Json;
using evteRio;

namespace NorteVel
{
    class import_data
    {

        #region import_CSE
        /// <summary>
        /// An accepted row has exactly five fields: a six-character code that must exist in the
        /// CSE_code table, then four values of at most 8 characters. For example, a row of ABC123,
        /// 1.5, 0.2, 40, 5 queues one command with test index 0 and those four values. A value that
        /// is not numeric is passed as an empty string rather than rejected.
        /// </summary>
        public static string import_CSE(string FileName)
        {
            int return_count = 0;
            string getS;
            ArrayList ALMaintainSQL = new ArrayList();

            StreamReader readtxtFile = new StreamReader(FileName);
            while ((getS = readtxtFile.ReadLine()) != null)
            {
                // Splitting a blank line gives a single empty field, so one-field lines match
                // neither branch below and are skipped; any other wrong field count returns an
                // error that names the count.
                string[] str = getS.Split(',');

                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = str[i].Trim();
                }
                
                if (str.Length == 5)
                {
                    string getCSE = DBfunc.DBNull_str(str[0], "");
                    if (getCSE.Length == 6 )
                    {
                        // Single quotes are doubled because getCSE is placed inside a quoted SQL
                        // literal in the lookup below.
                        getCSE = getCSE.Replace("'", "''");

                        if (DBfunc.db_getDV(" select aid from CSE_code where CSE_code='" + getCSE + "'").Count <= 0)
                        {
                            // The reader is closed by hand before every early return, since it is
                            // not opened in a using block.
                            readtxtFile.Close();
                            return " [" + getCSE + "] Invalid CSE waveform number!!";
                        }

                        // Starts at 1 because field 0, the code, is already limited to six
                        // characters.
                        for (int i = 1; i < str.Length; i++)
                        {
                            if (DBfunc.DBNull_str(str[i], "").Length > 8)
                            {
                                readtxtFile.Close();
                                return "Parameter length is too long!! At least 1 parameter length is bigger than 8 characters.";
                            }
                        }

                        string p_aid;

                        string p_test_index;
                        string p_max_non_QRSchest_amp;
                        string p_min_non_QRSchest_amp;
                        string p_max_non_QRSchest_freq;
                        string p_min_non_QRSchest_freq;

                        string p_create_user;

                        p_aid = general.eJetMicro_SystemVariable_null_string(); 

                        p_test_index = "0";
                        p_max_non_QRSchest_amp = DBfunc.DBNull_str(str[1], ""); 
                        if (general.IsNumeric(p_max_non_QRSchest_amp) == false) { p_max_non_QRSchest_amp = ""; }

                        p_min_non_QRSchest_amp = DBfunc.DBNull_str(str[2], "");
                        if (general.IsNumeric(p_min_non_QRSchest_amp) == false) { p_min_non_QRSchest_amp = ""; }

                        p_max_non_QRSchest_freq = DBfunc.DBNull_str(str[3], "");
                        if (general.IsNumeric(p_max_non_QRSchest_freq) == false) { p_max_non_QRSchest_freq = ""; }

                        p_min_non_QRSchest_freq = DBfunc.DBNull_str(str[4], "");
                        if (general.IsNumeric(p_min_non_QRSchest_freq) == false) { p_min_non_QRSchest_freq = ""; }

                        p_create_user = general.eJetMicro_SystemVariable_null_string(); 

                        string TEMP_str;
                        // The returned string is only queued here; the whole list runs in one call
                        // after the file has been read.
                        TEMP_str = db_aid03_test.update(p_aid, getCSE, p_test_index, p_max_non_QRSchest_amp, p_min_non_QRSchest_amp, p_max_non_QRSchest_freq, p_min_non_QRSchest_freq, p_create_user);

                        ALMaintainSQL.Add(TEMP_str);

                        return_count++;


                    }
                    else
                    {
                        readtxtFile.Close();
                        return "One of the rowdatas is not correct! [First Column has to be CSE Code!! Please Read Document Imported Data Definition] ";
                    }
                }
                else if (str.Length > 1)
                {
                    readtxtFile.Close();
                    return "One of the Rowdata Column is not correct!!! Column has to be 5!! Please Read User Manual Document CSE Import Data Definition!!! error=" + str.Length.ToString(); ;
                }
            }

            readtxtFile.Close();

            // Reached when every line was blank or had a single field; no command runs and no flag
            // is set.
            if (return_count == 0)
            {
                return "No Valid Rows Data Were Found!";
            }

            string return_error;
            // Commands are passed in file order. An empty return is treated as success, and any
            // other text as the error.
            return_error = DBfunc.DB_doCommandS( (string[])ALMaintainSQL.ToArray(typeof(string)) );
            if (return_error != "")
            {
                return "db create error=23466:" + return_error;
            }

            if (return_error =="")
            {
                // The flag is raised only when the commands ran without error.
                CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_03_ctrl_Reload_Flag = "1" ;
            }

            return (return_count).ToString();
        }
        #endregion import_CSE

        #region import_CTS_by_RecordLine
        /// <summary>
        /// Imports each row under the given record_line. A row must have 173 or 161 fields. It
        /// queues one PartOne command, three PartTwo commands for Q, R and S, and one db_aid01_test
        /// command per amplitude code in sequence order. A 173-field row, whose tail holds 11
        /// amplitude blocks, therefore queues 1 + 3 + 11 = 15 commands.
        /// </summary>
        public static string import_CTS_by_RecordLine(string record_line, string FileName)
        {
            DataView TempDV = new DataView();
            // Loaded once per call and reused for every line; its sequence order decides which
            // 12-field block of a row belongs to which amplitude code.
            TempDV = DBfunc.db_getDV(" select * from amplitude_code order by sequence ");

            int return_count = 0;

            string getS;
            ArrayList ALMaintainSQL = new ArrayList();

            StreamReader readtxtFile = new StreamReader(FileName);
            while ((getS = readtxtFile.ReadLine()) != null)
            {
                string[] str = getS.Split(',');

                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = str[i].Trim();
                }

                //record line 0 = Digital
                //record line 1~5 = Analog

                bool bCheckValidAmplitude = false;

                // The two accepted lengths differ by one 12-field amplitude block: 173 = 41 + 11 *
                // 12 and 161 = 41 + 10 * 12. The 41 is the wave code, four PartOne values and
                // three 12-field Q/R/S blocks. The filter is reset on every row because the same
                // DataView serves rows of both lengths.
                if ((str.Length == 173) || (str.Length == 161))
                {
                    bCheckValidAmplitude = true;
                    if (str.Length == 161) 
                    {
                        //TempDV compare amplitude_code, if amplitude code is "J_amplitude", do not import value.
                        TempDV.RowFilter = " amplitude_code <> 'J_amplitude' ";
                    }
                    else
                    {
                        TempDV.RowFilter = "";
                    }
                }

                if (bCheckValidAmplitude)
                {

                    // Field 0, the wave code, is exempt from the 8-character limit; it is checked
                    // against the wave_code table instead.
                    for (int i = 1; i < str.Length; i++)
                    {
                        if (DBfunc.DBNull_str(str[i], "").Length > 8)
                        {
                            readtxtFile.Close();
                            return "Parameter length is too long!! At least 1 parameter length is bigger than 8 characters.";
                        }
                    }

                    string p_wave_code;
                    p_wave_code = DBfunc.DBNull_str(str[0], ""); p_wave_code = p_wave_code.Replace("'", "''");

                    // Rows are checked as they are read, so a bad wave code halfway through the
                    // file also discards the commands already queued for earlier rows.
                    if (DBfunc.db_getDV(" select aid from wave_code where wave_code='" + p_wave_code + "'").Count <= 0)
                    {
                        readtxtFile.Close();
                        return " [" + p_wave_code + "] Unknown waveform name. (Don't need to test CAL20502 and CAL40000.)";
                    }

                    string p_R_non_QRS_duration;
                    p_R_non_QRS_duration = DBfunc.DBNull_str(str[1], "");
                    if (general.IsNumeric(p_R_non_QRS_duration) == false) { p_R_non_QRS_duration = ""; }

                    string p_R_non_QRS_amp;
                    string p_R_PT_amp;
                    string p_R_BPM;

                    p_R_non_QRS_amp = DBfunc.DBNull_str(str[2], "");
                    if (general.IsNumeric(p_R_non_QRS_amp) == false) { p_R_non_QRS_amp = ""; }

                    p_R_PT_amp = DBfunc.DBNull_str(str[3], "");
                    if (general.IsNumeric(p_R_PT_amp) == false) { p_R_PT_amp = ""; }

                    p_R_BPM = DBfunc.DBNull_str(str[4], "");
                    if (general.IsNumeric(p_R_BPM) == false) { p_R_BPM = ""; }

                    string p_create_user;
                    string p_aid;
                    string TEMP_str;

                    p_aid = general.eJetMicro_SystemVariable_null_string(); 
                    p_create_user = general.eJetMicro_SystemVariable_null_string(); 

                    // record_line is stored in this command and in every later command built for
                    // the same row.
                    TEMP_str = db_aid02_test_PartOne.update(p_aid, p_wave_code, record_line, p_R_non_QRS_duration, p_R_non_QRS_amp, p_R_PT_amp, p_R_BPM, p_create_user);
                    ALMaintainSQL.Add(TEMP_str);

                    /////////////////////////////////////
                    //Q, R, S
                    /////////////////////////////////////

                    int str_index_count=4;
                    int str_index;
                    str_index = 0;

                    // Q, R and S each read one block of 12 fields, made of six duration and
                    // amplitude pairs; a value that is not numeric becomes an empty string.
                    for (int i = 0; i < 3; i++)
                    {
                        string p_wave_component; 

                        p_wave_component = "";
                        switch (i)
                        {
                            case 0:
                                p_wave_component = "Q_duration";
                                break;
                            case 1:
                                p_wave_component = "R_duration";
                                break;
                            case 2:
                                p_wave_component = "S_duration";
                                break;
                        }
                        
                        // For i = 1 (R_duration) this gives 1 * 12 + 4 = 16, then 17 after the
                        // increment, so R reads fields 17 to 28; Q reads 5 to 16 and S reads 29 to
                        // 40.
                        str_index = (i * 12) + str_index_count;
                        str_index = str_index + 1;

                        string p_duration_0;
                        string p_amp_0; 

                        p_duration_0 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_duration_0) == false) { p_duration_0 = ""; }
                        str_index = str_index + 1;

                        p_amp_0 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amp_0) == false) { p_amp_0 = ""; }
                        str_index = str_index + 1;

                        /////////////////////////////////////////////////////

                        string p_duration_1;
                        string p_amp_1; 

                        p_duration_1 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_duration_1) == false) { p_duration_1 = ""; }
                        str_index = str_index + 1;

                        p_amp_1 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amp_1) == false) { p_amp_1 = ""; }
                        str_index = str_index + 1;

                        /////////////////////////////////////////////////////

                        string p_duration_2;
                        string p_amp_2; 

                        p_duration_2 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_duration_2) == false) { p_duration_2 = ""; }
                        str_index = str_index + 1;

                        p_amp_2 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amp_2) == false) { p_amp_2 = ""; }
                        str_index = str_index + 1;

                        /////////////////////////////////////////////////////

                        string p_duration_3;
                        string p_amp_3; 

                        p_duration_3 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_duration_3) == false) { p_duration_3 = ""; }
                        str_index = str_index + 1;

                        p_amp_3 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amp_3) == false) { p_amp_3 = ""; }
                        str_index = str_index + 1;

                        /////////////////////////////////////////////////////

                        string p_duration_4;
                        string p_amp_4; 

                        p_duration_4 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_duration_4) == false) { p_duration_4 = ""; }
                        str_index = str_index + 1;

                        p_amp_4 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amp_4) == false) { p_amp_4 = ""; }
                        str_index = str_index + 1;

                        /////////////////////////////////////////////////////

                        string p_duration_5;
                        string p_amp_5; 

                        p_duration_5 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_duration_5) == false) { p_duration_5 = ""; }
                        str_index = str_index + 1;

                        p_amp_5 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amp_5) == false) { p_amp_5 = ""; }
                        str_index = str_index + 1;

                        ////////////////////////////////////////

                        string p_option_ID;
                        p_option_ID = general.eJetMicro_SystemVariable_null_string();

                        // p_wave_component names the block, so each row yields three PartTwo
                        // commands, one each for Q_duration, R_duration and S_duration.
                        TEMP_str = db_aid02_test_PartTwo.update(p_aid, p_wave_code, record_line, p_wave_component, p_option_ID, 
                            p_duration_0, p_amp_0, 
                            p_duration_1, p_amp_1, 
                            p_duration_2, p_amp_2, 
                            p_duration_3, p_amp_3, 
                            p_duration_4, p_amp_4,
                            p_duration_5, p_amp_5, 
                            p_create_user);

                        ALMaintainSQL.Add(TEMP_str);

                    }

                    //amplitude_code
                    str_index_count= 40;
                    // Amplitude blocks follow S directly; the index is incremented before each
                    // read, so the first amplitude value comes from field 41.
                    str_index = 40;
                    // After filtering, TempDV must hold 11 rows for a 173-field row and 10 for a
                    // 161-field row. With fewer rows, trailing fields go unread; with more, the
                    // index passes the last field and indexing str throws.
                    for (int i = 0; i < TempDV.Count; i++)
                    {
                        // amplitude_code must in sequence order
                        string p_amplitude_code; 
                        // The code comes from the table, not from the row: the i-th 12-field block
                        // is paired with the i-th code in sequence order, so changing the table's
                        // rows or order changes how every file is read.
                        p_amplitude_code = DBfunc.DBNull_str(TempDV[i]["amplitude_code"],"");

                        string p_amplitude_code_01;
                        str_index = str_index + 1;
                        p_amplitude_code_01 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_01) == false) { p_amplitude_code_01 = ""; }

                        string p_amplitude_code_02;
                        str_index = str_index + 1;
                        p_amplitude_code_02 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_02) == false) { p_amplitude_code_02 = ""; }

                        string p_amplitude_code_03;
                        str_index = str_index + 1;
                        p_amplitude_code_03 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_03) == false) { p_amplitude_code_03 = ""; }

                        string p_amplitude_code_04;
                        str_index = str_index + 1;
                        p_amplitude_code_04 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_04) == false) { p_amplitude_code_04 = ""; }

                        string p_amplitude_code_05;
                        str_index = str_index + 1;
                        p_amplitude_code_05 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_05) == false) { p_amplitude_code_05 = ""; }

                        string p_amplitude_code_06;
                        str_index = str_index + 1;
                        p_amplitude_code_06 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_06) == false) { p_amplitude_code_06 = ""; }

                        string p_amplitude_code_07;
                        str_index = str_index + 1;
                        p_amplitude_code_07 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_07) == false) { p_amplitude_code_07 = ""; }

                        string p_amplitude_code_08;
                        str_index = str_index + 1;
                        p_amplitude_code_08 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_08) == false) { p_amplitude_code_08 = ""; }

                        string p_amplitude_code_09;
                        str_index = str_index + 1;
                        p_amplitude_code_09 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_09) == false) { p_amplitude_code_09 = ""; }

                        string p_amplitude_code_10;
                        str_index = str_index + 1;
                        p_amplitude_code_10 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_10) == false) { p_amplitude_code_10 = ""; }

                        string p_amplitude_code_11;
                        str_index = str_index + 1;
                        p_amplitude_code_11 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_11) == false) { p_amplitude_code_11 = ""; }

                        string p_amplitude_code_12;
                        str_index = str_index + 1;
                        p_amplitude_code_12 = DBfunc.DBNull_str(str[str_index], ""); 
                        if (general.IsNumeric(p_amplitude_code_12) == false) { p_amplitude_code_12 = ""; }

                        string p_option_ID;
                        p_option_ID = general.eJetMicro_SystemVariable_null_string(); 

                        // One command per amplitude code, carrying its 12 values in field order.
                        TEMP_str = db_aid01_test.update(p_aid, p_wave_code, record_line, p_amplitude_code, p_option_ID,
                            p_amplitude_code_01, p_amplitude_code_02, p_amplitude_code_03, p_amplitude_code_04,
                            p_amplitude_code_05, p_amplitude_code_06, p_amplitude_code_07, p_amplitude_code_08,
                            p_amplitude_code_09, p_amplitude_code_10, p_amplitude_code_11, p_amplitude_code_12,
                            p_create_user);

                        ALMaintainSQL.Add(TEMP_str);

                    }

                    // A row counts once, however many commands it queued.
                    return_count++;
                }
                else if (str.Length > 1)
                {
                    readtxtFile.Close();
                    // Any length other than 173, 161 or a single field stops the import and
                    // reports the length found.
                    return "One of the Rowdata Column is not correct!!! Please Read User Manual Document CTS Import Data Definition!!! error="  + str.Length.ToString(); ;
                }

            }

            readtxtFile.Close();

            // Only single-field lines produce no commands, so this "0" is returned without running
            // any command or setting a flag.
            if (ALMaintainSQL.Count <= 0)
            {
                return "0";
            }
 
            string return_error;
            return_error = DBfunc.DB_doCommandS( (string[])ALMaintainSQL.ToArray(typeof(string)) );

            if (return_error != "")
            {
                return "db create error=765987:" + return_error;
            }

            if (return_count == 0)
            {
                return "db create error=468128:No Valid Rows Data Were Found!";
            }

            if (return_count > 0 && return_error == "")
            {
                // Both flags are raised because every imported row queued db_aid01_test commands
                // as well as PartOne and PartTwo commands.
                CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_01_ctrl_Reload_Flag = "1";
                CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_02_PartOnePartTwo_ctrl_Reload_Flag = "1";
            }

            return (return_count).ToString();
        }
        #endregion import_CTS_by_RecordLine

        #region import_CSE_Noise
        /// <summary>
        /// Accepts rows of six fields whose first field is exactly six characters. Unlike the other
        /// importers, rows of any other shape are skipped without an error. Fields 3 to 5 are
        /// limited to 8 characters and blanked when not numeric. Fields 1 and 2 must be a known
        /// noise code and a test code from 0 to 5. Each accepted row queues one db_aid04_test
        /// command.
        /// </summary>
        public static string import_CSE_Noise(string FileName)
        {
            int return_count = 0;

            string getS;
            ArrayList ALMaintainSQL = new ArrayList();

            StreamReader readtxtFile = new StreamReader(FileName);
            while ((getS = readtxtFile.ReadLine()) != null)
            {
                string[] str = getS.Split(',');

                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = str[i].Trim();
                }

                if (str.Length == 6)
                {
                    string p_CSE_code;
                    p_CSE_code = DBfunc.DBNull_str(str[0], "");

                    if (p_CSE_code.Length == 6)
                    {
                        // Only the three numeric fields get the length limit; the code, noise code
                        // and test code are validated by the lookups and the parse below.
                        for (int i = 3; i < 6; i++)
                        {
                            if (DBfunc.DBNull_str(str[i], "").Length > 8)
                            {
                                readtxtFile.Close();
                                return "Parameter length is too long!! At least 1 parameter length is bigger than 8 characters.";
                            }
                        }

                        string TEMP_str;

                        string p_aid;
                        string p_noise_code;
                        string p_test_code;
                        string p_max_iw;
                        string p_max_offset;
                        string p_column_6;
                        string p_trailing_value;
                        string p_create_user;

                        p_aid = general.eJetMicro_SystemVariable_null_string();
                        p_noise_code = DBfunc.DBNull_str(str[1], ""); 
                        p_test_code = DBfunc.DBNull_str(str[2], ""); 

                        p_max_iw = DBfunc.DBNull_str(str[3], ""); 
                        if (general.IsNumeric(p_max_iw) == false) { p_max_iw = ""; }

                        p_max_offset = DBfunc.DBNull_str(str[4], ""); 
                        if (general.IsNumeric(p_max_offset) == false) { p_max_offset = ""; }

                        p_column_6 = DBfunc.DBNull_str(str[5], ""); 
                        if (general.IsNumeric(p_column_6) == false) { p_column_6 = ""; }

                        p_trailing_value = general.eJetMicro_SystemVariable_null_string();
                        p_create_user = general.eJetMicro_SystemVariable_null_string();

                        // Doubling quotes keeps the SQL literals intact in the lookups below. The
                        // CSE code and noise code are looked up separately, so each only has to
                        // occur somewhere in aid04_test, not both in the same row.
                        p_CSE_code = p_CSE_code.Replace("'", "''");
                        p_create_user = p_create_user.Replace("'", "''");
                        p_noise_code = p_noise_code.Replace("'", "''");

                        if (DBfunc.db_getDV(" select aid from aid04_test where CSE_code='" + p_CSE_code + "'  ").Count <= 0)
                        {
                            readtxtFile.Close();
                            return " [" + p_CSE_code + "] Invalid CSE waveform number! Valid waveform numbers are : '008', '011', '013', '014', '015', '021', '026', '027', '042', '061'";
                        }

                        if (DBfunc.db_getDV(" select aid from aid04_test where noise_code='" + p_noise_code + "' ").Count <= 0)
                        {
                            readtxtFile.Close();
                            return " [" + p_noise_code + "] Invalid noise code! Valid noise codes are: 'N1', 'N2', 'N3', 'N4'";
                        }

                        int test_code_number;
                        // TryParse rejects text such as "3a" or an empty field. A parsed value is
                        // rewritten in plain form, so "03" is stored as "3", and is then
                        // range-checked, so "-1" or "6" is rejected.
                        if (int.TryParse(p_test_code, out test_code_number) == false)
                        {
                            readtxtFile.Close();
                            return " [" + p_test_code + "] Invalide test code! Valid test code is 0~5. 0 is tested by digital signal. 1~5 is tested by analog signal.";
                        }
                        else //convert the string value to numeric
                        {
                            p_test_code = Convert.ToInt32(p_test_code).ToString();
                            if (Convert.ToInt32(p_test_code) < 0 || Convert.ToInt32(p_test_code) > 5)
                            {
                                readtxtFile.Close();
                                return " [" + p_test_code + "] Invalide test code! Valid test code is 0~5. 0 is tested by digital signal. 1~5 is tested by analog signal.";
                            }
                        }


                        // Only fields 0 to 5 of the row are used; p_aid, p_create_user and
                        // p_trailing_value are not taken from the row.
                        TEMP_str = db_aid04_test.update(p_aid, p_CSE_code, p_noise_code, p_test_code, 
                            p_create_user, p_max_iw, p_max_offset, 
                            p_column_6, p_trailing_value);

                        ALMaintainSQL.Add(TEMP_str);

                        return_count++;


                    }
                }
            }

            readtxtFile.Close();

            // Reached when no line had six fields with a six-character first field; no command
            // runs.
            if (return_count == 0)
            {
                return "No Valid Rows Data Were Found!";
            }

            string return_error;
            return_error = DBfunc.DB_doCommandS((string[])ALMaintainSQL.ToArray(typeof(string)));
            if (return_error != "")
            {
                // Unlike the other importers, this message leaves out the error text returned by
                // DB_doCommandS.
                return "db create error=56382922!";
            }

            // Set only after the commands ran without error.
            CTS_CSE_HoldingCurrentSelectedValue.ejet_uu_aid_04_ctrl_Reload_Flag = "1";

            return (return_count).ToString();
        }
        #endregion import_CSE_Noise

    }

}
