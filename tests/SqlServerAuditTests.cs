using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using User_Management_3_0;
using Xunit;

// Each test starts the SQL Server stand-in in-process over a new SQLite file and reads the result back from it.
public class SqlServerAuditTests
{
    private readonly UserAuditTrial audit = new UserAuditTrial();
    private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

    public SqlServerAuditTests()
    {
        int port = SqlServerStandIn.Start(0, file);
        clsDeclaration.SQLConnectionString = "Server=127.0.0.1," + port + ";User ID=test;Password=test;Encrypt=False";
        clsDeclaration.LoginName = "O'Neil";
    }

    // Runs the SQL on the stand-in's file and returns the rows it gives, each value as text.
    private string[][] Sqlite(string sql)
    {
        using SqliteConnection connection = new SqliteConnection("Data Source=" + file);
        connection.Open();
        using SqliteDataReader reader = new SqliteCommand(sql, connection).ExecuteReader();
        List<string[]> rows = new List<string[]>();
        while (reader.Read()) rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i))).ToArray());
        return rows.ToArray();
    }

    private string Create(string destination, string oldValue)
    {
        clsDeclaration.Destination_Selected = destination;
        // The comments argument carries an apostrophe, so each destination's insert must keep it
        // intact.
        return audit.UserAuditTrial_Create("Users", "Bob", "Role", oldValue, "Supervisor", "it's a promotion");
    }

    [Fact]
    public void EventEntryHoldsTextHostAndLogin()
    {
        Assert.Equal("", Create("5", "Operator"));
        // Destination 5 writes one EVENT row: the text starts with a space and joins the fields as
        // "Label: -value", and Location is the DNS host name.
        Assert.Equal(new[] { new[] { " Record Name: -Bob, Parameter: -Role, Old Value: -Operator, New Value: -Supervisor, Comments: -it's a promotion", System.Net.Dns.GetHostName(), "O'Neil" } },
            Sqlite("select MessageText, Location, UserID from EVENT"));
    }

    [Fact]
    public void AlarmArchiveEntryFollowsTheLastRow()
    {
        Sqlite("insert into MsArcLong(Counter, ComputerName) values (9, 'OTHER'), (10, 'SCADA-01')");

        Assert.Equal("", Create("1", "Operator"));
        // The new row takes the last counter plus one (10 gives 11) and copies ComputerName from
        // that row rather than using this machine's name.
        Assert.Equal(new[] { "11", "SCADA-01", "O'Neil" }, Sqlite("select Counter, ComputerName, Username from MsArcLong order by Counter desc")[0]);
        // The AlgRtTextsENU row shares counter 11; destination 1 puts the text without comments in
        // Text3, the comments in Text6, and leaves Text1 empty.
        Assert.Equal(new[] { new[] { "11", "", " Record Name: -Bob, Parameter: -Role, Old Value: -Operator, New Value: -Supervisor", "it's a promotion" } },
            Sqlite("select Counter, Text1, Text3, Text6 from AlgRtTextsENU"));
    }

    [Fact]
    public void AlarmAndEventArchiveEntryStartsAtOneAndLeavesOutEmptyOldValue()
    {
        // An empty old value drops the "Old Value" part from the text, and an empty MsArcLong
        // makes the counter start at 1 with this machine's name.
        Assert.Equal("", Create("2", ""));
        Assert.Equal(new[] { new[] { "1", Environment.MachineName } }, Sqlite("select Counter, ComputerName from MsArcLong"));
        // Unlike destination 1, destination 2 puts the text in Text1 and leaves Text3 empty.
        Assert.Equal(new[] { new[] { "1", " Record Name: -Bob, Parameter: -Role, New Value: -Supervisor", "", "it's a promotion" } },
            Sqlite("select Counter, Text1, Text3, Text6 from AlgRtTextsENU"));
    }

    [Fact]
    public void ArchiveEntryHoldsLoginComputerAndComments()
    {
        Assert.Equal("", Create("3", "Operator"));
        // Destination 3 keeps the text in Text1, the login in Text3, the machine name in Text4 and
        // the comments in Text5.
        Assert.Equal(new[] { new[] { " Record Name: -Bob, Parameter: -Role, Old Value: -Operator, New Value: -Supervisor", "O'Neil", Environment.MachineName, "it's a promotion" } },
            Sqlite("select Text1, Text3, Text4, Text5 from AlgRtTextsENU"));
    }

    [Fact]
    public void AuditTrailEntriesCopyTheLastRowAndCountOn()
    {
        Sqlite("insert into CL_TRAILDATA(Counter, ProjectID, TimeZoneOffset, ComputerName) values (7, 'P1', '+01:00', 'SCADA-01')");

        Assert.Equal("", Create("4", "Operator"));
        Assert.Equal("", Create("4", ""));
        // Both entries count on from the seeded Counter 7, giving 8 and then 9, and copy
        // ProjectID, TimeZoneOffset and ComputerName; an empty old value is stored as an empty
        // string.
        Assert.Equal(new[] { new[] { "8", "P1", "+01:00", "SCADA-01", "O'Neil", "Operator", "Supervisor" }, new[] { "9", "P1", "+01:00", "SCADA-01", "O'Neil", "", "Supervisor" } },
            Sqlite("select Counter, ProjectID, TimeZoneOffset, ComputerName, WindowsUser, OldValue, NewValue from CL_TRAILDATA where ID > 1"));
    }

    [Fact]
    public void FirstEntriesIntoEmptyTablesStartAtOne()
    {
        Assert.Equal("", Create("1", "Operator"));
        Assert.Equal("", Create("4", "Operator"));
        Assert.Equal(new[] { new[] { "1", Environment.MachineName } }, Sqlite("select Counter, ComputerName from MsArcLong"));
        // With no earlier row to copy, ProjectID reads as empty and the machine name is this
        // computer's.
        Assert.Equal(new[] { new[] { "1", "", "O'Neil", "Operator", "Supervisor" } }, Sqlite("select Counter, ProjectID, WindowsUser, OldValue, NewValue from CL_TRAILDATA"));
    }

    [Fact]
    public void MissingTableReturnsTheServerMessage()
    {
        Sqlite("drop table MsArcLong");

        Assert.Contains("no such table: MsArcLong", Create("2", "Operator"));
    }
}
