/*
 * Turns one text command received over a socket into a database import and files the payload as a
 * success or error log. get_ProcessingData upper-cases the command, picks a handler by its first
 * word, strips the keyword and passes the rest to write_socket_data. That method saves the rest as
 * a timestamped text file in SocketLogFolder under BaseFolderName. The matching import_data method
 * then reads that file. A numeric result moves the file to SuccessLog and returns an empty string;
 * anything else moves it to ErrorLog with the reason appended and returns that reason. The move
 * helpers rebuild the path from the same bare file name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using eJetProductBLL2CSharp;
using eJetProductDLL2CSharp;
using evteRio;


namespace MECG
{
    class eJetProcessReceivedSocketData
    {
        /// <summary>
        /// Taken from general.get_current_running_folder once, when the class is first used, and
        /// prefixed to every log path below; path pieces are joined with backslashes.
        /// </summary>
        static string BaseFolderName = general.get_current_running_folder();
        static string CreatedFolderName = "SocketLogFolder";
        static string SuccessSubFolderName = "SuccessLog";
        static string ErrorLogSubFolderName = "ErrorLog";

        /// <summary>
        /// Lists the command words the switch in get_ProcessingData handles; the switch compares
        /// upper-cased text, so senders may use any letter case.
        /// </summary>
        public static string ReadDataCommandCollection = "READCSE,ReadCTSAnalogLine1,ReadCTSAnalogLine2,ReadCTSAnalogLine3,ReadCTSAnalogLine4,ReadCTSAnalogLine5,ReadCTSDigital,ReadCSENoise";

        /// <summary>
        /// Returns an empty string when the import succeeds and the import's message when it fails.
        /// For an unrecognised first word it returns "Unknown command!!" and writes no file.
        /// Example: "readctsanalogline3 a,b" becomes "READCTSANALOGLINE3 A,B", selects record line
        /// "3", and "A,B" is saved and imported. A null command throws at ToUpper.
        /// </summary>
        public static string get_ProcessingData(string pass_command)
        {
            // The whole text, payload included, is upper-cased, so letters in the data reach the
            // import file in upper case; an empty command splits to one empty word and falls to
            // the default case.
            pass_command = pass_command.ToUpper();

            string file_prefix = "MECGSocket";
            string txt_FileName = "";
            string n_command_format = pass_command.ToUpper().Trim();
            string[] n_split_command_name = n_command_format.Split(' ');
            string process_import_r = "";
            string CreatedFileName = "";


            // Only the first space-separated word selects the case; each case then works on the
            // full string, so the payload may itself contain spaces.
            switch (n_split_command_name[0].ToUpper().Trim())
            {

                case "READCSE":
                    // The name carries the local time to the millisecond; the same bare name is
                    // later passed to the move helpers to find the file.
                    txt_FileName = file_prefix + "_ReadCSE" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    // String.Replace removes every occurrence of the keyword, not only the leading
                    // one, before the remainder is trimmed and saved.
                    n_command_format = n_command_format.Replace("READCSE", "");
                    n_command_format = n_command_format.Trim();
					// write data into temp file
                    CreatedFileName = write_socket_data(txt_FileName, n_command_format);
					// import data into database
                    process_import_r = import_data.import_CSE(CreatedFileName);
					// check is number, number means imported successfully
                    if (general.IsNumeric(process_import_r))
                    {
                        // Success is judged only by general.IsNumeric on the import result; the
                        // import methods return their row count as text when they finish.
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    // Breaking instead of returning sends the file to ErrorLog below, with
                    // process_import_r as the reason.
                    break;

                case "READCTSANALOGLINE1":
                    txt_FileName = file_prefix + "_ReadCTSAnalogLine1_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    n_command_format = n_command_format.Replace("READCTSANALOGLINE1", "");
                    n_command_format = n_command_format.Trim();
                    // write data into temp file
                    CreatedFileName = write_socket_data(txt_FileName, n_command_format);
                    // import data into database
                    process_import_r = import_data.import_CTS_by_RecordLine("1", CreatedFileName);
                    // check is number, number means imported successfully
                    if (general.IsNumeric(process_import_r))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    break;

                case "READCTSANALOGLINE2":
                    txt_FileName = file_prefix + "_ReadCTSAnalogLine2_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    n_command_format = n_command_format.Replace("READCTSANALOGLINE2", "");
                    n_command_format = n_command_format.Trim();
                    // write data into temp file
                    CreatedFileName = write_socket_data(txt_FileName, n_command_format);
                    // import data into database
                    process_import_r = import_data.import_CTS_by_RecordLine("2", CreatedFileName);
                    // check is number, number means imported successfully
                    if (general.IsNumeric(process_import_r))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    break;

                case "READCTSANALOGLINE3":
                    txt_FileName = file_prefix + "_ReadCTSAnalogLine3_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    n_command_format = n_command_format.Replace("READCTSANALOGLINE3", "");
                    n_command_format = n_command_format.Trim();
                    // write data into temp file
                    CreatedFileName = write_socket_data(txt_FileName, n_command_format);
                    // import data into database
                    process_import_r = import_data.import_CTS_by_RecordLine("3", CreatedFileName);
                    // check is number, number means imported successfully
                    if (general.IsNumeric(process_import_r))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    break;

                case "READCTSANALOGLINE4":
                    txt_FileName = file_prefix + "_ReadCTSAnalogLine4_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    n_command_format = n_command_format.Replace("READCTSANALOGLINE4", "");
                    n_command_format = n_command_format.Trim();
                    // write data into temp file
                    CreatedFileName = write_socket_data(txt_FileName, n_command_format);
                    // import data into database
                    process_import_r = import_data.import_CTS_by_RecordLine("4", CreatedFileName);
                    // check is number, number means imported successfully
                    if (general.IsNumeric(process_import_r))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    break;

                case "READCTSANALOGLINE5":
                    txt_FileName = file_prefix + "_ReadCTSAnalogLine5_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    n_command_format = n_command_format.Replace("READCTSANALOGLINE5", "");
                    n_command_format = n_command_format.Trim();
                    // write data into temp file
                    CreatedFileName = write_socket_data(txt_FileName, n_command_format);
                    // import data into database
                    process_import_r = import_data.import_CTS_by_RecordLine("5", CreatedFileName);
                    // check is number, number means imported successfully
                    if (general.IsNumeric(process_import_r))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    break;

                case "READCTSDIGITAL":
                    // The digital reading uses the same CTS import as the analog lines, with
                    // record line "0".
                    txt_FileName = file_prefix + "_ReadCTSDigital_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    n_command_format = n_command_format.Replace("READCTSDIGITAL", "");
                    n_command_format = n_command_format.Trim();
                    // write data into temp file
                    CreatedFileName = write_socket_data(txt_FileName, n_command_format);
                    // import data into database
                    process_import_r = import_data.import_CTS_by_RecordLine("0", CreatedFileName);
                    // check is number, number means imported successfully
                    if (general.IsNumeric(process_import_r))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    break;

                case "READCSENOISE":
                    // Noise data has its own six-column format and is imported by
                    // import_data.import_CSE_Noise.
                    txt_FileName = file_prefix + "_ReadCSENoise_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                    n_command_format = n_command_format.Replace("READCSENOISE", "");
                    n_command_format = n_command_format.Trim();
					// write data into temp file
                    CreatedFileName = write_socket_data(txt_FileName, n_command_format);
					// import data into database
                    process_import_r = import_data.import_CSE_Noise(CreatedFileName);
					// check is number, number means imported successfully
                    if (general.IsNumeric(process_import_r))
                    {
                        move_socket_processed_data_to_success(txt_FileName);
                        return "";
                    }
                    break;
                // Unknown commands return before any file is written, so nothing lands in the log
                // folders.
                default:
                    return "Unknown command!!";
            }

            // Reached only after a failed import; the message is both written into the moved file
            // and returned to the caller.
            move_socket_processed_data_to_error(txt_FileName, process_import_r);
            return process_import_r;
        }

        /// <summary>
        /// Creates SocketLogFolder if missing and writes the payload with one WriteLine, which adds
        /// a trailing line break; a file of the same name is overwritten. Returns the full path the
        /// import reads.
        /// </summary>
        private static string write_socket_data(string txt_FileName, string export_str)
        {
            string folder_location = BaseFolderName + @"\" + CreatedFolderName;
            string full_txt_FileName_location = BaseFolderName + @"\" + CreatedFolderName + @"\" + txt_FileName;

            if (!Directory.Exists(folder_location))
            {
                Directory.CreateDirectory(folder_location);
            }

            StreamWriter printFile = new StreamWriter(full_txt_FileName_location);

            printFile.WriteLine(export_str);

            // Closing flushes the buffered text and releases the file before the import opens it
            // with its own reader.
            printFile.Close();

            return full_txt_FileName_location;
        }

        /// <summary>
        /// Takes the bare file name, not the full path from write_socket_data, and moves that file
        /// into SuccessLog, creating the subfolder on first use.
        /// </summary>
        private static void move_socket_processed_data_to_success(string txt_FileName)
        {
            string MovingToFullTxtFileLocation = BaseFolderName + @"\" + CreatedFolderName + @"\" + SuccessSubFolderName + @"\" + txt_FileName;
            string Processing_FullTxtFileLocation = BaseFolderName + @"\" + CreatedFolderName + @"\" + txt_FileName;

            string folder_location = BaseFolderName + @"\" + CreatedFolderName + @"\" + SuccessSubFolderName;

            if (!Directory.Exists(folder_location))
            {
                Directory.CreateDirectory(folder_location);
            }

            // A failed move, such as a same-named file already in SuccessLog, is swallowed; the
            // file stays in SocketLogFolder and the caller is not told.
            try
            {
                File.Move(Processing_FullTxtFileLocation, MovingToFullTxtFileLocation);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Moves the payload file into ErrorLog and appends error_reason between two dashed
        /// separator lines, so the failed payload sits with its explanation.
        /// </summary>
        private static void move_socket_processed_data_to_error(string txt_FileName, string error_reason)
        {
            string MovingToFullTxtFileLocation = BaseFolderName + @"\" + CreatedFolderName + @"\" + ErrorLogSubFolderName + @"\" + txt_FileName;
            string Processing_FullTxtFileLocation = BaseFolderName + @"\" + CreatedFolderName + @"\" + txt_FileName; ;

            string folder_location = BaseFolderName + @"\" + CreatedFolderName + @"\" + ErrorLogSubFolderName;

            if (!Directory.Exists(folder_location))
            {
                Directory.CreateDirectory(folder_location);
            }

            // The append is nested inside the move's try. If the move fails, nothing is appended.
            // If only the append fails, the file stays in ErrorLog without its reason.
            try
            {
                File.Move(Processing_FullTxtFileLocation, MovingToFullTxtFileLocation);
                try
                {
                    StreamWriter printFile = new StreamWriter(MovingToFullTxtFileLocation, true);
                    printFile.WriteLine("\r\n-------------error reason-------------\r\n");
                    printFile.WriteLine(error_reason);
                    printFile.WriteLine("\r\n-------------error reason-------------\r\n");
                    printFile.Close();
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
