/*
 * Turns one text command received over a socket into a database import, and keeps the received
 * payload as a log file. get_ProcessingData uppercases the command and picks a case by its first
 * space-separated word. It writes the rest of the text to a time-stamped file through
 * write_socket_data and passes that file's path to the matching import_data method. A numeric
 * import result counts as success: the file moves to the SuccessLog subfolder and an empty string
 * is returned. Any other result is an error message: the file moves to ErrorLog with the message
 * appended, and the message is returned.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using evteRio;

namespace NorteVel
{
    class eJetProcessReceivedSocketData
    {
        
        /// <summary>
        /// Comma-separated names of the eight commands get_ProcessingData handles, in the order of
        /// its cases; the switch itself matches the uppercased forms, not this string.
        /// </summary>
        public static string ReadDataCommandCollection = "READCSE,ReadCTSAnalogLine1,ReadCTSAnalogLine2,ReadCTSAnalogLine3,ReadCTSAnalogLine4,ReadCTSAnalogLine5,ReadCTSDigital,ReadCSENoise";
        
        /// <summary>
        /// Evaluated once, when the class is first used; every log path is built as
        /// BaseFolderName\SocketLogFolder\file or BaseFolderName\SocketLogFolder\SuccessLog (or
        /// ErrorLog)\file, with backslash separators.
        /// </summary>
        private static string BaseFolderName = general.get_current_running_folder();
        private static string CreatedFolderName = "SocketLogFolder";
        private static string SuccessSubFolderName = "SuccessLog";
        private static string ErrorLogSubFolderName = "ErrorLog";

        /// <summary>
        /// Returns an empty string when the import succeeded, the importer's message when it
        /// failed, or "Unknown command!!" for an unrecognised first word. The whole text, payload
        /// included, is uppercased first, so the log file and the importer both see uppercase data.
        /// </summary>
        public static string get_ProcessingData(string pass_command)
        {
            pass_command = pass_command.ToUpper();

            string command_filename_start_str = "MECGSocket";
            string txt_FileName = "";

            string pass_command_trim = pass_command.ToUpper().Trim();
            // The split is on single spaces only, so the command word must be followed by a space
            // or end the text; a newline or tab right after it keeps the word joined to the
            // payload and the text falls to default.
            string[] the_command = pass_command_trim.Split(' ');

            string return_import_function = "";
            string TEMP_ExportFileName = "";

            // Every case repeats the same steps: build the file name, strip the command word,
            // write the remainder to disk, import it, then move the file to SuccessLog or ErrorLog
            // depending on whether the importer returned numeric text or a message.
            switch (the_command[0].ToUpper().Trim())
            {
                case "READCSE":
                    // The name is MECGSocket_ReadCSE, then 17 digits from yyyyMMddHHmmssfff, then
                    // .txt; unlike the other cases, no underscore comes before the timestamp.
                    txt_FileName = command_filename_start_str + "_ReadCSE" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";         
                    // Removing the command word and trimming leaves only the comma-separated rows
                    // for the importer.
                    pass_command_trim = pass_command_trim.Replace("READCSE", "");
                    pass_command_trim = pass_command_trim.Trim();
                    TEMP_ExportFileName = write_socket_data(txt_FileName, pass_command_trim);
                    // import_CSE returns its row count as text on success; if any row is rejected
                    // it returns a message and imports nothing.
                    return_import_function = import_data.import_CSE(TEMP_ExportFileName);
                    if (general.IsNumeric(return_import_function))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    else
                    {
                        move_socket_processed_data_to_error(txt_FileName, return_import_function);
                        return return_import_function;
                    }
                case "READCTSANALOGLINE1":
                    txt_FileName = command_filename_start_str + "_ReadCTSAnalogLine1_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    pass_command_trim = pass_command_trim.Replace("READCTSANALOGLINE1", "");
                    pass_command_trim = pass_command_trim.Trim();
                    TEMP_ExportFileName = write_socket_data(txt_FileName, pass_command_trim);
                    // The first argument is the record line stored with every imported row: "1" to
                    // "5" for the five analog cases, and "0" for READCTSDIGITAL.
                    return_import_function = import_data.import_CTS_by_RecordLine("1", TEMP_ExportFileName);
                    if (general.IsNumeric(return_import_function))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    else
                    {
                        move_socket_processed_data_to_error(txt_FileName, return_import_function);
                        return return_import_function;
                    }
                case "READCTSANALOGLINE2":
                    txt_FileName = command_filename_start_str + "_ReadCTSAnalogLine2_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    pass_command_trim = pass_command_trim.Replace("READCTSANALOGLINE2", "");
                    pass_command_trim = pass_command_trim.Trim();
                    TEMP_ExportFileName = write_socket_data(txt_FileName, pass_command_trim);
                    return_import_function = import_data.import_CTS_by_RecordLine("2", TEMP_ExportFileName);
                    if (general.IsNumeric(return_import_function))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    else
                    {
                        move_socket_processed_data_to_error(txt_FileName, return_import_function);
                        return return_import_function;
                    }
                case "READCTSANALOGLINE3":
                    txt_FileName = command_filename_start_str + "_ReadCTSAnalogLine3_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    pass_command_trim = pass_command_trim.Replace("READCTSANALOGLINE3", "");
                    pass_command_trim = pass_command_trim.Trim();
                    TEMP_ExportFileName = write_socket_data(txt_FileName, pass_command_trim);
                    return_import_function = import_data.import_CTS_by_RecordLine("3", TEMP_ExportFileName);
                    if (general.IsNumeric(return_import_function))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    else
                    {
                        move_socket_processed_data_to_error(txt_FileName, return_import_function);
                        return return_import_function;
                    }
                case "READCTSANALOGLINE4":
                    txt_FileName = command_filename_start_str + "_ReadCTSAnalogLine4_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    pass_command_trim = pass_command_trim.Replace("READCTSANALOGLINE4", "");
                    pass_command_trim = pass_command_trim.Trim();
                    TEMP_ExportFileName = write_socket_data(txt_FileName, pass_command_trim);
                    return_import_function = import_data.import_CTS_by_RecordLine("4", TEMP_ExportFileName);
                    if (general.IsNumeric(return_import_function))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    else
                    {
                        move_socket_processed_data_to_error(txt_FileName, return_import_function);
                        return return_import_function;
                    }
                case "READCTSANALOGLINE5":
                    txt_FileName = command_filename_start_str + "_ReadCTSAnalogLine5_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    pass_command_trim = pass_command_trim.Replace("READCTSANALOGLINE5", "");
                    pass_command_trim = pass_command_trim.Trim();
                    TEMP_ExportFileName = write_socket_data(txt_FileName, pass_command_trim);
                    return_import_function = import_data.import_CTS_by_RecordLine("5", TEMP_ExportFileName);
                    if (general.IsNumeric(return_import_function))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    else
                    {
                        move_socket_processed_data_to_error(txt_FileName, return_import_function);
                        return return_import_function;
                    }

                // Digital readings use the same importer as the analog lines and are told apart
                // only by record line "0".
                case "READCTSDIGITAL":
                    txt_FileName = command_filename_start_str + "_ReadCTSDigital_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    pass_command_trim = pass_command_trim.Replace("READCTSDIGITAL", "");
                    pass_command_trim = pass_command_trim.Trim();
                    TEMP_ExportFileName = write_socket_data(txt_FileName, pass_command_trim);
                    return_import_function = import_data.import_CTS_by_RecordLine("0", TEMP_ExportFileName);
                    if (general.IsNumeric(return_import_function))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    else
                    {
                        move_socket_processed_data_to_error(txt_FileName, return_import_function);
                        return return_import_function;
                    }

                case "READCSENOISE":
                    txt_FileName = command_filename_start_str + "_ReadCSENoise_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    pass_command_trim = pass_command_trim.Replace("READCSENOISE", "");
                    pass_command_trim = pass_command_trim.Trim();
                    TEMP_ExportFileName = write_socket_data(txt_FileName, pass_command_trim);
                    // Noise rows go to import_CSE_Noise, which expects six fields per row rather
                    // than the five that READCSE expects.
                    return_import_function = import_data.import_CSE_Noise(TEMP_ExportFileName);
                    if (general.IsNumeric(return_import_function))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    else
                    {
                        move_socket_processed_data_to_error(txt_FileName, return_import_function);
                        return return_import_function;
                    }

                default:

                    // No file is written for an unknown command, so it leaves no log.
                    return "Unknown command!!";
            }

        }

        /// <summary>
        /// Creates SocketLogFolder if needed and writes export_str plus a line break, replacing any
        /// file of the same name. The returned full path is read by the importer while the file is
        /// still in SocketLogFolder, before either move.
        /// </summary>
        private static string write_socket_data(string txt_FileName, string export_str)
        {
            string TEMP_ExportFileName;
            string TEMP_ExportFolderName;

            TEMP_ExportFolderName = BaseFolderName + "\\" + CreatedFolderName;
            TEMP_ExportFileName = BaseFolderName + "\\" + CreatedFolderName + "\\" + txt_FileName;

            if (System.IO.Directory.Exists(TEMP_ExportFolderName) == false)
            {
                System.IO.Directory.CreateDirectory(TEMP_ExportFolderName);
            }

            StreamWriter objWriter = new StreamWriter(TEMP_ExportFileName);
            objWriter.WriteLine(export_str);
            objWriter.Close();

            return TEMP_ExportFileName;

        }

        /// <summary>
        /// Moves a processed file into SuccessLog, creating that subfolder first because File.Move
        /// does not create directories. Any failure of the move is swallowed, for example when a
        /// file of the same name is already in SuccessLog, and the file then stays in
        /// SocketLogFolder.
        /// </summary>
        private static void move_socket_processed_data_to_success(string txt_FileName)
        {

            string move_FileName;
            string TEMP_ExportFileName;
            string TEMP_ExportFolderName;

            move_FileName = BaseFolderName + "\\" + CreatedFolderName + "\\" + SuccessSubFolderName + "\\" + txt_FileName;
            
            TEMP_ExportFileName = BaseFolderName + "\\" + CreatedFolderName + "\\" + txt_FileName;
            TEMP_ExportFolderName = BaseFolderName + "\\" + CreatedFolderName + "\\" + SuccessSubFolderName;

            if (System.IO.Directory.Exists(TEMP_ExportFolderName) == false)
            {
                System.IO.Directory.CreateDirectory(TEMP_ExportFolderName);
            }

            try
            {
                System.IO.File.Move(TEMP_ExportFileName, move_FileName);
            }
            
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Moves a failed file into ErrorLog and appends error_reason between two dashed marker
        /// lines, so the log holds both the payload and the reason it was rejected. The append runs
        /// only after a successful move, because it opens the file at its new path; failures in
        /// either step are ignored.
        /// </summary>
        private static void move_socket_processed_data_to_error(string txt_FileName, string error_reason)
        {
            string move_FileName;
            string TEMP_ExportFileName;
            string TEMP_ExportFolderName;

            move_FileName = BaseFolderName + "\\" + CreatedFolderName + "\\" + ErrorLogSubFolderName + "\\" + txt_FileName;
            TEMP_ExportFileName = BaseFolderName + "\\" + CreatedFolderName + "\\" + txt_FileName;
            TEMP_ExportFolderName = BaseFolderName + "\\" + CreatedFolderName + "\\" + ErrorLogSubFolderName;

            if (System.IO.Directory.Exists(TEMP_ExportFolderName) == false)
            {
                System.IO.Directory.CreateDirectory(TEMP_ExportFolderName);
            }

            try
            {
                System.IO.File.Move(TEMP_ExportFileName, move_FileName);

                try
                {
                    StreamWriter objWriter = new StreamWriter(move_FileName, true);
                    // WriteLine adds its own line break after the embedded CR LF pairs, so each
                    // marker line has a blank line on both sides.
                    objWriter.WriteLine("\r\n-------------error reason-------------\r\n");
                    objWriter.WriteLine(error_reason);
                    objWriter.WriteLine("\r\n-------------error reason-------------\r\n");
                    objWriter.Close();
                }
                catch (Exception)
                {
                }

            }
            catch (Exception)
            {
            }

        }
     
    }
    
}
