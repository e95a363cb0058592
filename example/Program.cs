/*
 * Command-line front end for the audit library. "hash VALUE" prints the hash of VALUE. Eight
 * arguments write one audit entry: the first two go into the shared destination and login
 * settings, and the other six go to UserAuditTrial_Create. An empty result means saved and exit
 * code 0; any other result is printed with exit code 1, and bad usage exits with 2.
 */
using System;
using System.IO;
using User_Management_3_0;

UserAuditTrial audit = new UserAuditTrial();
if (args.Length == 2 && args[0] == "hash")
{
    Console.WriteLine(audit.GenerateHashCode(args[1]));
    return 0;
}
if (args.Length != 8)
{
    Console.Error.WriteLine("usage: hash VALUE | DESTINATION LOGIN FORM RECORD PARAMETER OLD NEW COMMENTS");
    return 2;
}

string database = Environment.GetEnvironmentVariable("AUDIT_DB") ?? "audit.db";
// Set both connection strings before any clsSQLite or clsSQL call, since those read them afresh on
// every call.
clsDeclaration.SQLiteConnectionString = "Data Source=" + database;
clsDeclaration.SQLConnectionString = Environment.GetEnvironmentVariable("AUDIT_SQL") ?? "Server=127.0.0.1,1433;User ID=audit;Password=audit;Encrypt=False";
// The schema script runs only when the file is absent, so a file that already exists is used as it
// is.
if (!File.Exists(database))
{
    new clsSQLite().InsertSQLLiteRecordQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "UserAuditTrail.sql")), null, out Exception exception);
    if (exception != null) { Console.Error.WriteLine(exception.Message); return 1; }
}

clsDeclaration.Destination_Selected = args[0];
clsDeclaration.LoginName = args[1];
string result = audit.UserAuditTrial_Create(args[2], args[3], args[4], args[5], args[6], args[7]);
Console.WriteLine(result == string.Empty ? "saved" : result);
return result == string.Empty ? 0 : 1;
