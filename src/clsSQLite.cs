/*
 * Runs SQLite text against clsDeclaration.SQLiteConnectionString on a new connection per call,
 * returning any failure through the out parameter instead of throwing.
 */
using System;
using Microsoft.Data.Sqlite;

namespace User_Management_3_0
{
    public class clsSQLite
    {
        public void InsertSQLLiteRecordQuery(string strQuery, SqliteParameter[] parameters, out Exception exception)
        {
            exception = null;
            try
            {
                using SqliteConnection connection = new SqliteConnection(clsDeclaration.SQLiteConnectionString);
                // With the default open mode, opening creates the database file when it is
                // missing.
                connection.Open();
                using SqliteCommand command = new SqliteCommand(strQuery, connection);
                if (parameters != null) command.Parameters.AddRange(parameters);
                // Microsoft.Data.Sqlite runs every statement in the text, so a whole schema script
                // runs in one call.
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                exception = ex;
            }
        }
    }
}
