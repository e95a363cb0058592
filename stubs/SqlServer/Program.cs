// Stand-in for SQL Server, for runs and tests on machines without one; not the real server. It speaks just enough
// of the TDS protocol, as Microsoft.Data.SqlClient speaks it with Encrypt=False, to accept any login and run each
// SQL batch on a SQLite file (through Microsoft.Data.Sqlite), sending every column back as NVARCHAR text.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

public static class SqlServerStandIn
{
    private const string ServerName = "SqlServer";

    // dotnet run --project stubs/SqlServer -- PORT FILE
    public static void Main(string[] args)
    {
        Console.WriteLine("listening on 127.0.0.1:" + Start(int.Parse(args[0]), args[1]));
        Thread.Sleep(Timeout.Infinite);
    }

    // Serves 127.0.0.1:port (0 takes a free port) over the SQLite file, applying schema.sql when it has no tables; returns the port.
    public static int Start(int port, string file)
    {
        string connectionString = "Data Source=" + file;
        using (SqliteConnection connection = new SqliteConnection(connectionString))
        {
            connection.Open();
            if ((long)new SqliteCommand("select count(*) from sqlite_master", connection).ExecuteScalar() == 0)
                new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), connection).ExecuteNonQuery();
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                NetworkStream stream = listener.AcceptTcpClient().GetStream();
                new Thread(() => Serve(stream, connectionString)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    private static void Serve(Stream stream, string connectionString)
    {
        using SqliteConnection connection = new SqliteConnection(connectionString);
        connection.Open();
        try
        {
            while (true)
            {
                (byte type, byte[] payload) = ReadMessage(stream);
                MemoryStream reply = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(reply);
                if (type == 0x12) // PRELOGIN: VERSION 16.0, ENCRYPTION not supported
                    writer.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 0x02 });
                else if (type == 0x10) // LOGIN7: any login is accepted
                {
                    writer.Write((byte)0xAD);
                    writer.Write((short)(1 + 4 + 1 + 2 * ServerName.Length + 4));
                    writer.Write(new byte[] { 1, 0x74, 0, 0, 4 });
                    WriteBVarChar(writer, ServerName);
                    writer.Write(new byte[] { 16, 0, 0, 0 });
                    WriteDone(writer, 0, 0);
                }
                else // SQL batch: ALL_HEADERS, then the text
                {
                    // Every message other than prelogin and login is decoded as a SQL batch. SQL
                    // Server instead decodes RPC requests in their own format, and SqlClient sends
                    // those for commands that carry parameters.
                    int headersLength = BitConverter.ToInt32(payload, 0);
                    RunBatch(writer, connection, Encoding.Unicode.GetString(payload, headersLength, payload.Length - headersLength));
                }
                Send(stream, reply.ToArray());
            }
        }
        catch (IOException) { } // the client closed the connection
    }

    private static void RunBatch(BinaryWriter writer, SqliteConnection connection, string sql)
    {
        // Only a "select top N" is rewritten, and its LIMIT goes after all the text that follows.
        // Other T-SQL that SQLite rejects comes back as an error, where SQL Server would run it.
        sql = Regex.Replace(sql, @"(?is)\bselect\s+top\s+(\d+)\s+(.*)", "select $2 limit $1");
        try
        {
            using SqliteDataReader reader = new SqliteCommand(sql, connection).ExecuteReader();
            long count = 0;
            if (reader.FieldCount > 0)
            {
                writer.Write((byte)0x81);
                writer.Write((short)reader.FieldCount);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    writer.Write(new byte[] { 0, 0, 0, 0, 1, 0, 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                    WriteBVarChar(writer, reader.GetName(i));
                }
                for (; reader.Read(); count++)
                {
                    writer.Write((byte)0xD1);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        byte[] text = reader.IsDBNull(i) ? null : Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i)));
                        writer.Write((ushort)(text?.Length ?? 0xFFFF));
                        if (text != null) writer.Write(text);
                    }
                }
            }
            // Result sets after the first are read past and never sent, unlike SQL Server, which
            // returns every result set of a batch.
            while (reader.NextResult()) { }
            WriteDone(writer, 0x10, reader.FieldCount > 0 ? count : reader.RecordsAffected);
        }
        catch (SqliteException e)
        {
            writer.Seek(0, SeekOrigin.Begin);
            writer.BaseStream.SetLength(0);
            writer.Write((byte)0xAA);
            writer.Write((short)(4 + 1 + 1 + 2 + 2 * e.Message.Length + 1 + 2 * ServerName.Length + 1 + 4));
            // Every SQLite failure goes out with this one error number and severity, whatever its
            // cause, unlike SQL Server, which sends the number of the specific error.
            writer.Write(50000);
            writer.Write(new byte[] { 1, 16 });
            writer.Write((short)e.Message.Length);
            writer.Write(Encoding.Unicode.GetBytes(e.Message));
            WriteBVarChar(writer, ServerName);
            WriteBVarChar(writer, "");
            writer.Write(1);
            WriteDone(writer, 0x02, 0);
        }
    }

    private static void WriteBVarChar(BinaryWriter writer, string text)
    {
        writer.Write((byte)text.Length);
        writer.Write(Encoding.Unicode.GetBytes(text));
    }

    private static void WriteDone(BinaryWriter writer, short status, long count)
    {
        writer.Write((byte)0xFD);
        writer.Write(status);
        writer.Write((short)0);
        writer.Write(count);
    }

    private static (byte, byte[]) ReadMessage(Stream stream)
    {
        MemoryStream payload = new MemoryStream();
        byte[] header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            payload.Write(body);
        } while ((header[1] & 0x01) == 0);
        return (header[0], payload.ToArray());
    }

    // Answers with packets of type 0x04 of at most 4096 bytes, the last one marked as the end of the message.
    private static void Send(Stream stream, byte[] data)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int length = Math.Min(4088, data.Length - offset);
            bool last = offset + length == data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 });
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
    }
}
