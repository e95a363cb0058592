/*
 * Runs SQL Server commands against clsDeclaration.SQLConnectionString, with a new connection per
 * call that is disposed before returning. Neither method throws: any failure, including a bad
 * connection string or an unreachable server, comes back through the out parameter, which is null
 * on success.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace User_Management_3_0
{
    public class clsSQL
    {
        public void ExcuteNonSQL(string strQuery, SqlParameter[] parameters, out Exception exception)
        {
            exception = null;
            try
            {
                using SqlConnection connection = new SqlConnection(clsDeclaration.SQLConnectionString);
                connection.Open();
                using SqlCommand command = new SqlCommand(strQuery, connection);
                // A null array stands for a query with no parameters.
                if (parameters != null) command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                exception = ex;
            }
        }

        public DataTable GetDatatableSQL(string strQuery, SqlParameter[] parameters, out Exception exception)
        {
            exception = null;
            try
            {
                using SqlConnection connection = new SqlConnection(clsDeclaration.SQLConnectionString);
                using SqlCommand command = new SqlCommand(strQuery, connection);
                if (parameters != null) command.Parameters.AddRange(parameters);
                DataTable dataTable = new DataTable();
                // SqlDataAdapter.Fill opens the closed connection itself and closes it afterwards,
                // which is why no Open call comes before it.
                new SqlDataAdapter(command).Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                exception = ex;
                // Callers must check the exception or the null table, because a failed query never
                // yields an empty table.
                return null;
            }
        }
    }
}
