/*
 * xUnit tests of GenerateHashCode and of the local SQLite path of UserAuditTrial_Create. Each test
 * points the static SQLite connection string at a new temporary file, with or without the
 * UserAuditTrail.sql schema, then sets the static destination and login and checks the returned
 * message and the stored rows. Parallel runs are off for the assembly because every test rewrites
 * the shared clsDeclaration statics.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using User_Management_3_0;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LocalAuditTests
{
    private readonly UserAuditTrial audit = new UserAuditTrial();

    private static void NewDatabase(bool withSchema)
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        clsDeclaration.SQLiteConnectionString = "Data Source=" + file;
        if (withSchema)
        {
            new clsSQLite().InsertSQLLiteRecordQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "UserAuditTrail.sql")), null, out Exception exception);
            Assert.Null(exception);
        }
    }

    private static long CountRows()
    {
        using SqliteConnection connection = new SqliteConnection(clsDeclaration.SQLiteConnectionString);
        connection.Open();
        return (long)new SqliteCommand("select count(*) from UserAuditTrail", connection).ExecuteScalar();
    }

    [Fact]
    public void LocalEntryKeepsEveryValueAsGiven()
    {
        NewDatabase(true);
        clsDeclaration.Destination_Selected = "0";
        // Apostrophes in the login and the arguments check that quotes are stored unchanged rather
        // than doubled or breaking the insert.
        clsDeclaration.LoginName = "O'Neil";

        Assert.Equal("", audit.UserAuditTrial_Create("Users", "Bob's account", "Role", "Operator", "Supervisor", "it's a promotion"));

        using SqliteConnection connection = new SqliteConnection(clsDeclaration.SQLiteConnectionString);
        connection.Open();
        using SqliteDataReader reader = new SqliteCommand("select * from UserAuditTrail", connection).ExecuteReader();
        Assert.True(reader.Read());
        // Column 0 holds the time as text that DateTime.Parse reads back, within a minute of now;
        // columns 1 to 7 hold the login, then the six arguments in order.
        Assert.True(DateTime.Now - DateTime.Parse(reader.GetString(0)) < TimeSpan.FromMinutes(1));
        Assert.Equal(new[] { "O'Neil", "Users", "Bob's account", "Role", "Operator", "Supervisor", "it's a promotion" },
            new[] { 1, 2, 3, 4, 5, 6, 7 }.Select(reader.GetString));
        // Exactly one row is written per call.
        Assert.False(reader.Read());
    }

    [Fact]
    public void UnknownDestinationWritesNothing()
    {
        NewDatabase(true);
        clsDeclaration.Destination_Selected = "6";

        // A destination that matches nothing still returns the empty string, so its result cannot
        // be told apart from a successful save.
        Assert.Equal("", audit.UserAuditTrial_Create("Users", "Bob", "Role", "a", "b", "c"));
        Assert.Equal(0, CountRows());
    }

    [Fact]
    public void MissingTableReturnsTheSQLiteMessage()
    {
        NewDatabase(false);
        clsDeclaration.Destination_Selected = "0";

        // Without the schema, the SQLite error message comes back as the result string instead of
        // being thrown.
        Assert.Contains("no such table: UserAuditTrail", audit.UserAuditTrial_Create("Users", "Bob", "Role", "a", "b", "c"));
    }

    [Fact]
    public void HashIsUpperCaseSha1OfUtf8Bytes()
    {
        // The non-ASCII input pins down the text encoding the hash uses as well as the letter case
        // of the digest.
        Assert.Equal("BF15BE717AC1B080B4F1C456692825891FF5073D", audit.GenerateHashCode("é"));
    }
}
