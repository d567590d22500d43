/*
 * Runs DBfunc's queries and commands against the database that the desktop program itself is
 * configured with, after the seed rows are reset. The constructor saves DBfunc's static type and
 * connection string, and Dispose puts them back, so other tests in the shared DBfunc collection
 * still see their own settings.
 */
using System;
using evteRio;
using Xunit;

// DBfunc's ACCESS branch (ODBC) with the desktop program's own connection string, reaching the
// Access replacement of stubs/cdca-db.sh.
[Collection("DBfunc")]
public class DBfuncAccessTests : IDisposable
{
    /// <summary>
    /// These are captured before the constructor body overwrites the static settings, because field
    /// initializers run first.
    /// </summary>
    readonly string type = DBfunc.DBType, connection = DBfunc.connectionString;

    public DBfuncAccessTests()
    {
        Ui.ResetDatabase();
        DBfunc.DBType = NorteVel.general.db_type();
        DBfunc.connectionString = NorteVel.general.db_location();
    }

    public void Dispose()
    {
        DBfunc.DBType = type;
        DBfunc.connectionString = connection;
    }

    [Fact]
    public void QueryAndCommand()
    {
        Assert.Equal("IEC 60601-2-25", DBfunc.DB_get_value("select testing_header_code from testing_header"));
        Assert.Equal("", DBfunc.DB_doCommand("update current_selected_doc set current_selected_testing_master_aid=3 where aid=1"));
        Assert.Equal(3, Convert.ToInt32(DBfunc.db_getDV("select * from current_selected_doc")[0]["current_selected_testing_master_aid"]));
        Assert.StartsWith("ERROR", DBfunc.DB_doCommand("update no_such_table set x=1"));
    }

    [Fact]
    public void FailingBatchRollsBack()
    {
        string result = DBfunc.DB_doCommandS(new[] {
            "update current_selected_doc set current_selected_testing_master_aid=4 where aid=1",
            "update no_such_table set x=1" });
        Assert.NotEqual("", result);
        // The value still reads 2, as ResetDatabase left it, so the batch's first update to 4 was
        // undone along with the failing second statement.
        Assert.Equal("2", DBfunc.DB_get_value("select current_selected_testing_master_aid from current_selected_doc"));
    }
}
