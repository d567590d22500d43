/*
 * Exercises DBfunc's MYSQL branch on a MariaDB server, taking the connection string from
 * EVTERIO_MYSQL when it is set. The constructor switches DBfunc's static settings and creates an
 * empty evterio_test table before every test. Dispose drops the table and restores the earlier
 * settings, so each test's auto_increment ids count from 1. The tests pin down DBfunc's string
 * results: empty on success, text starting with ERROR on failure, and $ERROR markers from
 * DB_get_value.
 */
using System;
using evteRio;
using Xunit;

// DBfunc's MYSQL branch on the MariaDB database of 001_evteRio/mariadb.sh (or EVTERIO_MYSQL).
// Each test gets a fresh table evterio_test; the inserts need no values (id is auto_increment).
[Collection("DBfunc")]
public class DBfuncMySqlTests : IDisposable
{
    readonly string type = DBfunc.DBType, connection = DBfunc.connectionString;

    public DBfuncMySqlTests()
    {
        DBfunc.DBType = "MYSQL";
        DBfunc.connectionString = Environment.GetEnvironmentVariable("EVTERIO_MYSQL")
            ?? "Server=127.0.0.1;Database=Labor2010;Uid=evterio;Pwd=evterio2010;SslMode=None;";
        // This removes a table left by an interrupted run, so the checked CREATE TABLE below
        // cannot fail on it.
        DBfunc.DB_doCommand("DROP TABLE IF EXISTS evterio_test");
        Assert.Equal("", DBfunc.DB_doCommand("CREATE TABLE evterio_test (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50)) ENGINE=InnoDB"));
    }

    public void Dispose()
    {
        DBfunc.DB_doCommand("DROP TABLE evterio_test");
        // The desktop program's tests share DBfunc's static settings.
        DBfunc.DBType = type;
        DBfunc.connectionString = connection;
    }

    [Fact]
    public void GetDVReturnsRowsAndEmptyViewOnError()
    {
        DBfunc.DB_doCommand("INSERT INTO evterio_test () VALUES ()");
        Assert.Single(DBfunc.db_getDV("SELECT * FROM evterio_test"));
        Assert.Empty(DBfunc.db_getDV("SELECT * FROM no_such_table"));
    }

    [Fact]
    public void GetValueWantsExactlyOneRow()
    {
        const string sql = "SELECT id FROM evterio_test";
        // An empty table and a failing query give the same result: "$ERROR NOT FOUND " followed by
        // the query text.
        Assert.Equal("$ERROR NOT FOUND " + sql, DBfunc.DB_get_value(sql));
        Assert.Equal("$ERROR NOT FOUND SELECT * FROM no_such_table", DBfunc.DB_get_value("SELECT * FROM no_such_table"));
        DBfunc.DB_doCommand("INSERT INTO evterio_test () VALUES ()");
        Assert.Equal("1", DBfunc.DB_get_value(sql));
        DBfunc.DB_doCommand("INSERT INTO evterio_test () VALUES ()");
        // A second row makes the one-value query ambiguous, so it reports FOUND MANY instead of
        // returning either id.
        Assert.Equal("$ERROR FOUND MANY " + sql, DBfunc.DB_get_value(sql));
    }

    [Fact]
    public void DoCommandReturnsErrorText()
    {
        string r = DBfunc.DB_doCommand("NOT SQL");
        Assert.StartsWith("ERROR MySql.Data.MySqlClient.MySqlException", r);
        Assert.EndsWith(" SQLstr =NOT SQL", r);
    }

    [Fact]
    public void DoCommandSRollsBackAFailingBatch()
    {
        Assert.StartsWith("ERROR ", DBfunc.DB_doCommandS(new[] { "INSERT INTO evterio_test () VALUES ()", "NOT SQL" }));
        // A COUNT(*) of 0 after the failed batch shows that its first INSERT was rolled back with
        // it.
        Assert.Equal("0", DBfunc.DB_get_value("SELECT COUNT(*) FROM evterio_test"));
        Assert.Equal("", DBfunc.DB_doCommandS(new[] { "INSERT INTO evterio_test () VALUES ()", "INSERT INTO evterio_test () VALUES ()" }));
        Assert.Equal("2", DBfunc.DB_get_value("SELECT COUNT(*) FROM evterio_test"));
        // An empty array is refused with a fixed message before any SQL runs.
        Assert.Equal("ERROR Empty SQL Array", DBfunc.DB_doCommandS(new string[0]));
    }

    [Fact]
    public void InsertGetIdReturnsTheNewId()
    {
        Assert.Equal("1", DBfunc.db_insert_get_id("INSERT INTO evterio_test () VALUES ()"));
        Assert.Equal("2", DBfunc.db_insert_get_id("INSERT INTO evterio_test () VALUES ()"));
        Assert.StartsWith("ERROR ", DBfunc.db_insert_get_id("NOT SQL"));
    }
}
