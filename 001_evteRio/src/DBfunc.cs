/*
 * Runs SQL text against whichever database two shared static fields select, and reads Excel sheets
 * through OLE DB. Callers set connectionString and DBType first; each database method then opens
 * its own connection of the matching provider (SQL Server, Oracle, Oracle over OLE DB, MySQL, or
 * ODBC under the name "ACCESS") and runs the statement on it. Reads flow through db_getDS, which
 * db_getDV and DB_get_value build on; writes use DB_doCommand, DB_doCommandS for a batch in one
 * transaction, DB_doCommandFILE for one binary parameter, and db_insert_get_id. Most failures come
 * back as values rather than exceptions.
 */
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Data.OleDb;//excel reader
using System.Data.Odbc;
using System.Data;
using System.Data.Sql;
using System.Data.Odbc;
using System.Security.Cryptography;

namespace evteRio
{
    public class DBfunc
    {
        /// <summary>
        /// This field is static, so every caller in the process shares it. It starts empty and must
        /// hold a connection string in the selected provider's format before any database method
        /// runs.
        /// </summary>
        public static string connectionString = "";
        /// <summary>
        /// Compared case-sensitively against "MSSQL", "ORACLE", "ORACLE_OLEDB", "MYSQL" and
        /// "ACCESS". Any other value matches no case, so the database methods return "" or null
        /// without contacting a database.
        /// </summary>
        public static string DBType = "";

        /// <summary>
        /// The pattern gives a four-digit year and zero-padded fields on a 24-hour clock. In .NET
        /// custom formats "/" and ":" are replaced by the current culture's date and time
        /// separators, so the text can differ between cultures.
        /// </summary>
        public static string datetime_formate(System.DateTime d_str)
        {
            return d_str.ToString("yyyy/MM/dd HH:mm:ss");

        }



        /// <summary>
        /// Sends the insert and an identity query as one command and returns the first column of
        /// the first row as text. Only "MSSQL" and "MYSQL" are handled; other types, or a reader
        /// with no row, give "". On failure the result is "ERROR " plus the exception text and the
        /// SQL, so a caller must check for that prefix before parsing the id.
        /// </summary>
        public static string db_insert_get_id(string SQLstr)
        {
            	switch (DBType)
                {
                    case "MSSQL":
                        SqlConnection conn = new SqlConnection(connectionString);
                        SqlCommand cmd = new SqlCommand();

                        // The identity query is joined to the caller's statement with only a
                        // space, so both run in one batch on the same connection. SQL Server's
                        // @@IDENTITY is the last identity value made in that session, and that
                        // value can come from a trigger on the inserted table.
                        cmd = new SqlCommand(SQLstr + " SELECT @@IDENTITY AS 'IDENTITY'", conn);

                        try
                        {
                            conn.Open();
                            SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                            // With no row the code leaves the switch by break and returns the
                            // empty string at the end.
                            if (rdr.Read())
                                return rdr[0].ToString();
                        }
                        catch (System.Exception e)
                        {
                            // Returning inside catch still runs the finally block, so the
                            // connection is closed before the error text reaches the caller.
                            return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                        }
                        finally
                        {
                            conn.Close();
                        }
                        break;
                    case "MYSQL":

                        MySqlConnection conn2 = new MySqlConnection(connectionString);
                        MySqlCommand cmd2 = new MySqlCommand();

                        // LAST_INSERT_ID is tracked per connection, which is why it is sent in the
                        // same command text as the insert, separated by a semicolon.
                        cmd2 = new MySqlCommand(SQLstr + "; SELECT LAST_INSERT_ID();", conn2);

                        try
                        {
                            conn2.Open();
                            MySqlDataReader rdr = cmd2.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                            if (rdr.Read())
                                return rdr[0].ToString();
                        }
                        catch (System.Exception e)
                        {
                            return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                        }
                        finally
                        {
                            conn2.Close();
                        }
                        break;
                }
               // Reached for a DBType other than the two handled ones, or when the reader returned
               // no row.
               return "";

        }
        /// <summary>
        /// Fills a DataSet from a query on the provider chosen by DBType. On an exception the
        /// DataSet is returned as far as it got, often with no tables; for an unknown DBType the
        /// result is null. Callers that read Tables[0] must therefore cope with both a missing
        /// table and a null result, as db_getDV does by catching.
        /// </summary>
        public static DataSet db_getDS(string SQLstr)
        {
            switch (DBType)
            {
                case "MSSQL":
                    SqlConnection conn = new SqlConnection(connectionString);
                    SqlDataAdapter da = new SqlDataAdapter(SQLstr, conn);

                    DataSet dsData = new DataSet();

                    try
                    {
                        conn.Open();
                        da.Fill(dsData);

                        conn.Close();
                        return dsData;
                    }
                    catch (System.Exception e)
                    {
                        // The exception text is computed and dropped, so the caller learns of the
                        // failure only from the state of the DataSet.
                        e.ToString();

                        conn.Close();
                        return dsData;
                    }
                    finally
                    {
                        conn.Close();
                    }
                // Uses System.Data.OracleClient, so connectionString must be in that provider's
                // format when DBType is "ORACLE".
                case "ORACLE":
                    OracleConnection connOracle = new OracleConnection(connectionString);
                    OracleDataAdapter daOracle = new OracleDataAdapter(SQLstr, connOracle);
                    DataSet dsDataOracle = new DataSet();
                    try
                    {
                        connOracle.Open();
                        daOracle.Fill(dsDataOracle);
                        connOracle.Close();
                        return dsDataOracle;
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();

                        connOracle.Close();
                        return dsDataOracle;
                    }
                    finally
                    {
                        connOracle.Close();
                    }
                // This branch does not call Open. DataAdapter.Fill opens a closed connection for
                // the fill and returns it to closed afterwards.
                case "ORACLE_OLEDB":

                    OleDbConnection connOleDb = new OleDbConnection(connectionString);
                    OleDbCommand commandOleDb = new OleDbCommand(SQLstr, connOleDb);
                    OleDbDataAdapter dataAdapterOleDb = new OleDbDataAdapter();
                    DataSet dsDataOleDb = new DataSet();

                    try
                    {
                        dataAdapterOleDb.SelectCommand = commandOleDb;
                        dataAdapterOleDb.Fill(dsDataOleDb);

                        connOleDb.Close();
                        return dsDataOleDb;
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                        connOleDb.Close();
                        return dsDataOleDb;
                    }
                    finally
                    {
                        connOleDb.Close();
                    }
                case "MYSQL":

                    MySqlConnection connMysql = new MySqlConnection(connectionString);
                    MySqlDataAdapter commandMysql = new MySqlDataAdapter(SQLstr, connMysql);

                    DataSet dsDataMysql = new DataSet();
                    try
                    {
                      connMysql.Open();
                      commandMysql.Fill(dsDataMysql);

                      connMysql.Close();
                      return dsDataMysql;
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                        
                       connMysql.Close();                                               
                        return dsDataMysql;
                    }
                    finally 
                    {
                        connMysql.Close();                        
                    }
                // The "ACCESS" value is served by ODBC classes, so connectionString must be an
                // ODBC string. As in the OLE DB branch, Fill opens and closes the connection
                // itself.
                case "ACCESS":

                OdbcConnection connOdbc = new OdbcConnection(connectionString);
                OdbcCommand commandOdbc = new OdbcCommand(SQLstr, connOdbc);
                OdbcDataAdapter dataAdapterOdbc = new OdbcDataAdapter();

                DataSet dsDataOdbc = new DataSet();

                try
                {
                    dataAdapterOdbc.SelectCommand = commandOdbc;
                    dataAdapterOdbc.Fill(dsDataOdbc);

                    connOdbc.Close();
                    return dsDataOdbc;
                }
                catch (System.Exception e)
                {
                    e.ToString();

                    connOdbc.Close();
                    return dsDataOdbc;
                }
                finally
                {
                    connOdbc.Close();
                }


            }
            return null;
        }

        /// <summary>
        /// Returns the default view of the first table. A null DataSet or one with no tables makes
        /// Tables[0] throw; that exception is caught and turned into an empty DataView, so Count 0
        /// means either no rows or a failed query.
        /// </summary>
        public static DataView db_getDV(string SQLstr)
        {
            try
            {

                DataSet ds = db_getDS(SQLstr);
                return ds.Tables[0].DefaultView;

            }
            catch (System.Exception e)
            {
                e.ToString();

                return new DataView();
            }

        }
        /// <summary>
        /// Does the same first-table lookup for a DataSet the caller already holds. A null
        /// argument, or a DataSet without tables, gives an empty DataView.
        /// </summary>
        public static DataView db_DS_to_DV(DataSet DS)
        {          

            try
            {
                return DS.Tables[0].DefaultView;

            }
            catch (System.Exception e)
            {
                e.ToString();
                return new DataView();
            }

        }

        /// <summary>
        /// Only a null reference gets default_return. DBNull.Value is not null, so a database NULL
        /// passes through ToString and comes back as an empty string.
        /// </summary>
        public static string DBNull_str(object obj, string default_return)
        {
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return default_return;
            }
        }

        /// <summary>
        /// Expects exactly one row and returns its first column as text; other columns are ignored.
        /// One row gives that value. Zero rows give "$ERROR NOT FOUND " plus the SQL, and a failed
        /// or unknown-type query also comes back as zero rows. Two or more rows give "$ERROR FOUND
        /// MANY " plus the SQL.
        /// </summary>
        public static string DB_get_value(string SQLstr)
        {
            DataView DT1 = DBfunc.db_getDV(SQLstr);
            if (DT1.Count == 1)
            {
                return DT1[0][0].ToString();
            }
            else if (DT1.Count == 0)
            {
                return "$ERROR NOT FOUND " + SQLstr;
            }
            else
            {
                return "$ERROR FOUND MANY " + SQLstr; 
            }
        }

        /// <summary>
        /// Runs one statement with ExecuteNonQuery and returns "" on success, or "ERROR " plus the
        /// exception text and SQL on failure. An unknown DBType also returns "", so an empty result
        /// does not prove that the statement ran.
        /// </summary>
        public static string DB_doCommand(string SQLstr)
        {
            switch (DBType)
            {
                case "MSSQL":
                    SqlConnection conn = new SqlConnection(connectionString);
                    SqlCommand cmd = new SqlCommand();

                    cmd = new SqlCommand(SQLstr, conn);

                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        return "";
                    }
                    catch (System.Exception e)
                    {
                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                    }
                    finally
                    {
                        conn.Close();
                    }
                case "ORACLE":
                    OracleConnection connOracle = new OracleConnection(connectionString);
                    OracleCommand cmdOracle = new OracleCommand();

                    cmdOracle = new OracleCommand(SQLstr, connOracle);

                    try
                    {
                        connOracle.Open();
                        cmdOracle.ExecuteNonQuery();
                        return "";
                    }
                    catch (System.Exception e)
                    {
                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                    }
                    finally
                    {
                        connOracle.Close();
                    }
                case "ORACLE_OLEDB":
                        OleDbConnection connOleDb = new OleDbConnection(connectionString);
                        OleDbCommand cmdOleDb = new OleDbCommand(SQLstr, connOleDb);
                    try
                    {
                        // Unlike the OLE DB read path, this branch must call Open, because
                        // ExecuteNonQuery needs an open connection.
                        connOleDb.Open();
                        cmdOleDb.ExecuteNonQuery();
                        return "";
                    }
                    catch (System.Exception e)
                    {
                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                    }
                    finally
                    {
                        connOleDb.Close();
                    }


                case "MYSQL":

                    MySqlConnection connMysql = new MySqlConnection(connectionString);
                    MySqlCommand cmdMysql = new MySqlCommand();

                    cmdMysql = new MySqlCommand(SQLstr, connMysql);

                    try
                    {
                        connMysql.Open();
                        cmdMysql.ExecuteNonQuery();

                        return "";
                    }
                    catch (System.Exception e)
                    {
                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                    }
                    finally
                    {
                      connMysql.Close();
                    }
                case "ACCESS":

                OdbcConnection connOdbc = new OdbcConnection(connectionString);
                OdbcCommand cmdOdbc = new OdbcCommand(SQLstr, connOdbc);
                    try
                    {
                        connOdbc.Open();
                        cmdOdbc.ExecuteNonQuery();
                        return "";
                    }
                    catch (System.Exception e)
                    {
                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                    }
                    finally
                    {
                        connOdbc.Close();
                    }

            }
            return "";
        }
        /// <summary>
        /// Runs every statement of the array on one connection inside one transaction and returns
        /// "" after the commit. The first failing statement stops the loop; the statements already
        /// run are rolled back and an "ERROR " string is returned. An empty array returns "ERROR
        /// Empty SQL Array" without connecting, a null array throws at GetUpperBound, and an
        /// unknown DBType returns "".
        /// </summary>
        public static string DB_doCommandS(string[] SQLstr)
        {
            switch (DBType)
            {
                case "MSSQL":
                    // GetUpperBound(0) is Length - 1, so an empty array gives -1 and takes the
                    // else branch. For three statements it is 2, and the loop runs i = 0, 1, 2.
                    if (SQLstr.GetUpperBound(0) >= 0)
                    {

                        SqlConnection conn = new SqlConnection(connectionString);
                        SqlCommand cmd = new SqlCommand();

                        // Open and BeginTransaction come before the try, so a connection or
                        // transaction failure is thrown to the caller rather than returned as an
                        // "ERROR" string.
                        conn.Open();
                        // Start a local transaction.
                        SqlTransaction transaction = conn.BeginTransaction();
                        // Enlist the command in the current transaction.
                        cmd.Transaction = transaction;
                        cmd.Connection = conn;

                        try
                        {
                            for (int i = 0; i <= SQLstr.GetUpperBound(0); i++)
                            {
                                // One command object is reused and only CommandText changes per
                                // statement, so the Connection and Transaction set once above
                                // apply to each statement.
                                cmd.CommandText = SQLstr[i];
                                cmd.ExecuteNonQuery();
                            }

                            transaction.Commit();
                            return "";
                        }
                        catch (System.Exception e)
                        {
                            try
                            {
                                // Rollback undoes the statements that already succeeded. If
                                // Rollback itself throws, the same error text, built from the
                                // original exception, is returned.
                                transaction.Rollback();
                            }
                            catch 
                            {
                              return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                            } 

                            return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;

                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                    else
                    {
                        return "ERROR Empty SQL Array";
                    }
                // The Oracle, OLE DB and MySQL branches repeat the same open, begin, loop, commit
                // or rollback sequence with their own provider classes.
                case "ORACLE":
                    if (SQLstr.GetUpperBound(0) >= 0)
                    {

                        OracleConnection conn = new OracleConnection(connectionString);
                        OracleCommand cmd = new OracleCommand();

                        conn.Open();
                        // Start a local transaction.
                        OracleTransaction transaction = conn.BeginTransaction();
                        // Enlist the command in the current transaction.
                        cmd.Transaction = transaction;
                        cmd.Connection = conn;

                        try
                        {
                            for (int i = 0; i <= SQLstr.GetUpperBound(0); i++)
                            {
                                cmd.CommandText = SQLstr[i];
                                cmd.ExecuteNonQuery();
                            }

                            transaction.Commit();
                            return "";
                        }
                        catch (System.Exception e)
                        {
                            try
                            {
                                transaction.Rollback();
                            }
                            catch 
                            {
                              return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                            } 

                            return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;

                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                    else
                    {
                        return "ERROR Empty SQL Array";
                    } 
                case "ORACLE_OLEDB":

                    if (SQLstr.GetUpperBound(0) >= 0)
                    {

                        OleDbConnection conn = new OleDbConnection(connectionString);
                        OleDbCommand cmd = new OleDbCommand();

                        conn.Open();
                        // Start a local transaction.
                        OleDbTransaction transaction = conn.BeginTransaction();
                        // Enlist the command in the current transaction.
                        cmd.Transaction = transaction;
                        cmd.Connection = conn;

                        try
                        {
                            for (int i = 0; i <= SQLstr.GetUpperBound(0); i++)
                            {
                                cmd.CommandText = SQLstr[i];
                                cmd.ExecuteNonQuery();
                            }

                            transaction.Commit();
                            return "";
                        }
                        catch (System.Exception e)
                        {
                            try
                            {
                                transaction.Rollback();
                            }
                            catch 
                            {
                              return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                            } 

                            return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;

                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                    else
                    {
                        return "ERROR Empty SQL Array";
                    }
                case "MYSQL":

                    if (SQLstr.GetUpperBound(0) >= 0)
                    {

                        MySqlConnection conn = new MySqlConnection(connectionString);
                        MySqlCommand cmd = new MySqlCommand();

                        conn.Open();
                        // Start a local transaction.
                        MySqlTransaction transaction = conn.BeginTransaction();
                        // Enlist the command in the current transaction.
                        cmd.Transaction = transaction;
                        cmd.Connection = conn;

                        try
                        {
                            for (int i = 0; i <= SQLstr.GetUpperBound(0); i++)
                            {
                                cmd.CommandText = SQLstr[i];
                                cmd.ExecuteNonQuery();
                            }

                            transaction.Commit();
                            return "";
                        }
                        catch (System.Exception e)
                        {
                            try
                            {
                                transaction.Rollback();
                            }
                            catch 
                            {
                              return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                            } 

                            return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;

                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                    else
                    {
                        return "ERROR Empty SQL Array";
                    }

                case "ACCESS":

                if (SQLstr.GetUpperBound(0) >= 0)
                {


                    OdbcConnection conn = new OdbcConnection(connectionString);
                    OdbcCommand cmd = new OdbcCommand();
                    

                    conn.Open();
                    // Start a local transaction.
                    OdbcTransaction transaction = conn.BeginTransaction();
                    cmd.Connection = conn;

                    try
                    {
                        for (int i = 0; i <= SQLstr.GetUpperBound(0); i++)
                        {
                            cmd.CommandText = SQLstr[i];
                            // Here the transaction is assigned inside the loop for each statement
                            // instead of once before it. The command and transaction do not
                            // change, so each statement still runs in the one transaction.
                            cmd.Transaction = transaction;
                            cmd.ExecuteNonQuery();
                        }

                        transaction.Commit();
                        return "";
                    }
                    catch (System.Exception e)
                    {
                        try
                        {
                            transaction.Rollback();
                        }
                        catch 
                        {
                          return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                        } 

                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;

                    }
                    finally
                    {

                        conn.Close();
                    }
                }
                else
                {
                    return "ERROR Empty SQL Array";
                }

            }
             // Returned only for an unmatched DBType.
             return "";
        }

        /// <summary>
        /// Appends the right keyword before the next condition of a dynamic WHERE clause. The
        /// caller starts with if_search false; the first call appends " WHERE " and sets the flag
        /// to true, and later calls append " AND ". For example, "select * from t" becomes "select
        /// * from t WHERE ", the caller adds "a=1", and the next call yields "select * from t WHERE
        /// a=1 AND ".
        /// </summary>
        public static void SQL_Builder(ref bool if_search, ref string SQLstr)
        {
            if (if_search == true)
            {
                SQLstr = SQLstr + " AND ";
            }
            else
            {
                if_search = true;
                SQLstr = SQLstr + " WHERE ";
            }

        }

        /// <summary>
        /// Runs one non-query with the byte array bound to the parameter named ParaName, and
        /// returns "" or an "ERROR " string like DB_doCommand. The name must match the placeholder
        /// form the provider expects in SQLstr. "ACCESS" has no branch here, so for it, as for an
        /// unknown DBType, nothing runs and "" is returned.
        /// </summary>
        public static string DB_doCommandFILE(string SQLstr, string ParaName, ref byte[] filebyte)
        {
            switch (DBType)
            {
                case "MSSQL":

            SqlConnection conn = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand();

            cmd = new SqlCommand(SQLstr, conn);

            // AddWithValue takes the parameter's type from the value, so a byte[] is sent as
            // binary data.
            cmd.Parameters.AddWithValue(ParaName, filebyte);


            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
                return "";
            }
            catch (System.Exception e)
            {
                return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
            }
            finally
            {
                conn.Close();
            }
                case "ORACLE":
                    OracleConnection connOracle = new OracleConnection(connectionString);
                    OracleCommand cmdOracle = new OracleCommand();

                    cmdOracle = new OracleCommand(SQLstr, connOracle);

                    cmdOracle.Parameters.AddWithValue(ParaName, filebyte);


                    try
                    {
                        connOracle.Open();
                        cmdOracle.ExecuteNonQuery();
                        return "";
                    }
                    catch (System.Exception e)
                    {
                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                    }
                    finally
                    {
                        connOracle.Close();
                    }
                case "ORACLE_OLEDB":
                    OleDbConnection connOleDb = new OleDbConnection(connectionString);
                    OleDbCommand cmdOleDb = new OleDbCommand();
                    cmdOleDb = new OleDbCommand(SQLstr, connOleDb);
                    // OLE DB matches parameters in command text by position to "?" markers, not by
                    // name, so for this provider the single parameter fills the first marker.
                    cmdOleDb.Parameters.AddWithValue(ParaName, filebyte);

                    try
                    {
                        connOleDb.Open();
                        cmdOleDb.ExecuteNonQuery();
                        return "";
                    }
                    catch (System.Exception e)
                    {
                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                    }
                    finally
                    {
                        connOleDb.Close();
                    }


                 case "MYSQL":
                    
                    MySqlConnection connMysql = new MySqlConnection(connectionString);
                    MySqlCommand cmdMysql = new MySqlCommand();
                    cmdMysql = new MySqlCommand(SQLstr, connMysql);
                    cmdMysql.Parameters.AddWithValue(ParaName, filebyte);

                    try
                    {
                        connMysql.Open();
                        cmdMysql.ExecuteNonQuery();
                        return "";
                    }
                    catch (System.Exception e)
                    {
                        return "ERROR " + e.ToString() + " SQLstr =" + SQLstr;
                    }
                    finally
                    {
                        connMysql.Close();
                    }
                }
            return "";
        }

        /// <summary>
        /// Reads a worksheet or range into a DataView in up to two attempts. The first uses the Jet
        /// 4.0 provider with "Excel 8.0"; if that throws or returns no rows, the second uses the
        /// ACE 12.0 provider with "Excel 12.0". The second attempt's view is returned even when it
        /// is empty, and if that attempt throws, an empty DataView is returned. table_sheet_name is
        /// the bracketed source, for example "Sheet1$".
        /// </summary>
        public static DataView xls_GetDV(string source_path, string table_sheet_name)
        {
            // Set to false whenever the first attempt throws or finds no rows, which lets the
            // second attempt run.
            bool Return_Error = true;
            try
            {
                //Create Connection to Excel work book    
                string excelConnectionString = ExcelConnectionString("Microsoft.Jet.OLEDB.4.0", source_path, "Excel 8.0");

                //Create OleDbCommand to fetch data from Excel    
                string cmdText = ExcelSelectText(table_sheet_name);

                DataSet ds = new DataSet();

                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmdText, excelConnectionString);
                // Renames the adapter's default source table "Table" to "Excel_Return" in the
                // DataSet; the code below still reads it by index 0.
                dataAdapter.TableMappings.Add("Table", "Excel_Return");
                dataAdapter.Fill(ds);


                DataView dv = ds.Tables[0].DefaultView;
                // Zero rows counts as a failure, so a sheet that Jet opens but reads as empty is
                // tried again with ACE.
                if (dv.Count == 0)
                {
                    Return_Error = false;
                }
                else
                {
                    return dv;
                }
            }
            catch (System.Exception e)
            {
                e.ToString();
                //下一的格式仍不正確再試第2種
                Return_Error = false;
            }

            if (Return_Error == false)
            {
                try
                {
                    //Create Connection to Excel work book    
                    string excelConnectionString = ExcelConnectionString("Microsoft.ACE.OLEDB.12.0", source_path, "Excel 12.0");

                    //Create OleDbCommand to fetch data from Excel    
                    string cmdText = ExcelSelectText(table_sheet_name);

                    DataSet ds = new DataSet();

                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmdText, excelConnectionString);
                    dataAdapter.TableMappings.Add("Table", "Excel_Return");
                    dataAdapter.Fill(ds);


                    DataView dv = ds.Tables[0].DefaultView;

                    return dv;
                }
                catch (System.Exception e)
                {
                    e.ToString();
                    // If ExcelSelectText rejected the name, both attempts throw the same
                    // ArgumentException and the caller gets this empty view.
                    return new DataView();
                }
            }
            else
            {
                return new DataView();
            }

        }

        /// <summary>
        /// OleDbConnectionStringBuilder quotes values that contain separators, so the path and the
        /// extended properties cannot break the key=value layout of the connection string.
        /// </summary>
        private static string ExcelConnectionString(string provider, string source_path, string extended_properties)
        {
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = provider;
            builder.DataSource = source_path;
            builder["Extended Properties"] = extended_properties;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Wraps the name in square brackets for the SELECT; for example, "Sheet1$" becomes "select
        /// * from [Sheet1$]". A ']' would close the bracket early, so such a name is rejected with
        /// an ArgumentException, which xls_GetDV catches.
        /// </summary>
        private static string ExcelSelectText(string table_sheet_name)
        {
            if (table_sheet_name.IndexOf(']') >= 0)
            {
                throw new System.ArgumentException("Invalid sheet name", "table_sheet_name");
            }
            return "select * from [" + table_sheet_name + "]";
        }

    }
}
