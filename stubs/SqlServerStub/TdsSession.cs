// Part of the SQL Server stand-in (see Program.cs): one client connection, spoken in TDS.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Data.Sqlite;

/// <summary>
/// Handles one client connection: Run reads each TDS message, answers PRELOGIN, LOGIN7 and SQL
/// batches with token streams that Send splits into packets, and keeps the login's SQLite
/// connection open until the session ends. Unlike SQL Server, it offers no encryption and runs each
/// batch's text as SQLite SQL, not T-SQL.
/// </summary>
internal sealed class TdsSession
{
    private const byte SqlBatchPacket = 0x01;
    private const byte TabularResultPacket = 0x04;
    private const byte Login7Packet = 0x10;
    private const byte PreLoginPacket = 0x12;

    private const byte LoginAckToken = 0xAD;

    private const ushort DoneMore = 0x01;
    private const ushort DoneError = 0x02;
    private const ushort DoneCount = 0x10;

    /// <summary>SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, case- and accent-insensitive, sort 52.</summary>
    private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    private const string ServerName = "SqlServerStub";

    private readonly Stream stream;
    private readonly DatabaseFolder server;
    private SqliteConnection database;
    private int packetSize = 4096;

    public TdsSession(Stream stream, DatabaseFolder server)
    {
        this.stream = stream;
        this.server = server;
    }

    public void Run()
    {
        try
        {
            byte type;
            byte[] message;
            while (ReadMessage(out type, out message))
            {
                switch (type)
                {
                    case PreLoginPacket:
                        Send(PreLoginResponse());
                        break;
                    case Login7Packet:
                        Send(Login(message));
                        // As SQL Server does, a failed login ends the connection.
                        if (database == null)
                        {
                            return;
                        }
                        break;
                    case SqlBatchPacket:
                        Send(Batch(message));
                        break;
                    // SQL Server also accepts RPC requests and attention signals, but here any
                    // packet type other than these three ends the connection.
                    default:
                        Console.Error.WriteLine("unsupported packet type 0x" + type.ToString("X2"));
                        return;
                }
            }
        }
        finally
        {
            if (database != null)
            {
                database.Dispose();
            }
        }
    }

    /// <summary>
    /// Reads packets up to the one marked end of message; false when the client closed the
    /// connection between messages.
    /// </summary>
    private bool ReadMessage(out byte type, out byte[] message)
    {
        var body = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = new byte[8];
            if (!ReadExactly(header, header.Length, body.Length == 0))
            {
                message = null;
                return false;
            }
            type = header[0];
            int length = (header[2] << 8) | header[3];
            byte[] payload = new byte[length - 8];
            ReadExactly(payload, payload.Length, false);
            body.Write(payload, 0, payload.Length);
            if ((header[1] & 0x01) != 0)
            {
                message = body.ToArray();
                return true;
            }
        }
    }

    private bool ReadExactly(byte[] buffer, int count, bool endAllowed)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0)
            {
                if (endAllowed && read == 0)
                {
                    return false;
                }
                throw new EndOfStreamException();
            }
            read += n;
        }
        return true;
    }

    /// <summary>
    /// Splits the tokens into tabular-result packets no larger than the negotiated packet size.
    /// </summary>
    private void Send(byte[] data)
    {
        int chunk = packetSize - 8;
        int offset = 0;
        byte packetId = 1;
        do
        {
            int count = Math.Min(chunk, data.Length - offset);
            bool last = offset + count >= data.Length;
            int length = count + 8;
            byte[] header = { TabularResultPacket, (byte)(last ? 0x01 : 0x00), (byte)(length >> 8), (byte)length, 0, 0, packetId++, 0 };
            stream.Write(header, 0, header.Length);
            stream.Write(data, offset, count);
            offset += count;
        }
        while (offset < data.Length);
        stream.Flush();
    }

    /// <summary>
    /// Version, then encryption not supported, so the whole session, login included, stays plain.
    /// </summary>
    private static byte[] PreLoginResponse()
    {
        byte[][] options =
        {
            new byte[] { 11, 0, 0, 0, 0, 0 },
            new byte[] { 0x02 },
            new byte[] { 0x00 },
            new byte[0],
            new byte[] { 0x00 },
        };
        var result = new MemoryStream();
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            result.WriteByte((byte)i);
            result.WriteByte((byte)(offset >> 8));
            result.WriteByte((byte)offset);
            result.WriteByte((byte)(options[i].Length >> 8));
            result.WriteByte((byte)options[i].Length);
            offset += options[i].Length;
        }
        result.WriteByte(0xFF);
        foreach (byte[] option in options)
        {
            result.Write(option, 0, option.Length);
        }
        return result.ToArray();
    }

    private static string LoginString(byte[] login, int field)
    {
        int offset = BitConverter.ToUInt16(login, field);
        int length = BitConverter.ToUInt16(login, field + 2);
        return Encoding.Unicode.GetString(login, offset, length * 2);
    }

    /// <summary>
    /// Unlike SQL Server, the password is never read, and the user name only appears in the failure
    /// message, so the login succeeds whenever the database is served.
    /// </summary>
    private byte[] Login(byte[] login)
    {
        uint tdsVersion = BitConverter.ToUInt32(login, 4);
        int requestedPacketSize = BitConverter.ToInt32(login, 8);
        string user = LoginString(login, 40);
        string requested = LoginString(login, 68);
        var tokens = new TokenWriter();

        string databaseName = requested.Length == 0 ? DatabaseFolder.DefaultDatabase : requested;
        string servedName;
        database = server.Open(databaseName, out servedName);
        if (database == null)
        {
            tokens.Error(4060, 1, 11, string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", requested));
            tokens.Error(18456, 1, 14, string.Format("Login failed for user '{0}'.", user));
            tokens.Done(DoneError, 0, 0);
            return tokens.ToArray();
        }

        tokens.EnvChange(1, servedName, DatabaseFolder.DefaultDatabase);
        tokens.EnvChangeBytes(7, Collation);
        if (requestedPacketSize >= 512 && requestedPacketSize <= 32767)
        {
            tokens.EnvChange(4, requestedPacketSize.ToString(CultureInfo.InvariantCulture), packetSize.ToString(CultureInfo.InvariantCulture));
            packetSize = requestedPacketSize;
        }

        // The client's TDS version is acknowledged as it came, in network byte order.
        var ack = new MemoryStream();
        ack.WriteByte(1);
        ack.WriteByte((byte)(tdsVersion >> 24));
        ack.WriteByte((byte)(tdsVersion >> 16));
        ack.WriteByte((byte)(tdsVersion >> 8));
        ack.WriteByte((byte)tdsVersion);
        TokenWriter.WriteBVarChar(ack, ServerName);
        ack.Write(new byte[] { 11, 0, 0, 0 }, 0, 4);
        tokens.Token(LoginAckToken, ack.ToArray());
        tokens.Done(0, 0, 0);
        return tokens.ToArray();
    }

    /// <summary>
    /// Runs the batch in SQLite and returns each result set as NVARCHAR columns.
    /// </summary>
    private byte[] Batch(byte[] message)
    {
        // ALL_HEADERS leads the batch; its first four bytes are its total length.
        int headers = BitConverter.ToInt32(message, 0);
        string text = Encoding.Unicode.GetString(message, headers, message.Length - headers);
        var tokens = new TokenWriter();
        try
        {
            using (SqliteCommand command = database.CreateCommand())
            {
                command.CommandText = text;
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    // A result set's DONE is written when the next one starts, marked that more
                    // follow, or after the last one.
                    long? pendingRows = null;
                    do
                    {
                        if (reader.FieldCount == 0)
                        {
                            continue;
                        }
                        if (pendingRows.HasValue)
                        {
                            tokens.Done(DoneCount | DoneMore, 0xC1, pendingRows.Value);
                        }
                        tokens.ColumnMetadata(reader, Collation);
                        long rows = 0;
                        while (reader.Read())
                        {
                            tokens.Row(reader);
                            rows++;
                        }
                        pendingRows = rows;
                    }
                    while (reader.NextResult());
                    if (pendingRows.HasValue)
                    {
                        tokens.Done(DoneCount, 0xC1, pendingRows.Value);
                    }
                    else
                    {
                        tokens.Done(DoneCount, 0, Math.Max(reader.RecordsAffected, 0));
                    }
                }
            }
        }
        catch (SqliteException ex)
        {
            // Every SQLite failure goes out as error 50000 with severity 16, not as the number SQL
            // Server would give for the same fault.
            tokens.Error(50000, 1, 16, ex.Message);
            tokens.Done(DoneError, 0, 0);
        }
        return tokens.ToArray();
    }
}
