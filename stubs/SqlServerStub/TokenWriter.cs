// Part of the SQL Server stand-in (see Program.cs): writes the TDS tokens of a server response.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Data.Sqlite;

internal sealed class TokenWriter
{
    private readonly MemoryStream data = new MemoryStream();

    public byte[] ToArray()
    {
        return data.ToArray();
    }

    private static void WriteUInt16(Stream stream, int value)
    {
        stream.WriteByte((byte)value);
        stream.WriteByte((byte)(value >> 8));
    }

    private static void WriteUInt32(Stream stream, uint value)
    {
        WriteUInt16(stream, (int)(value & 0xFFFF));
        WriteUInt16(stream, (int)(value >> 16));
    }

    /// <summary>A string led by its length in characters, one byte.</summary>
    public static void WriteBVarChar(Stream stream, string value)
    {
        stream.WriteByte((byte)value.Length);
        byte[] bytes = Encoding.Unicode.GetBytes(value);
        stream.Write(bytes, 0, bytes.Length);
    }

    /// <summary>A string led by its length in characters, two bytes.</summary>
    private static void WriteUsVarChar(Stream stream, string value)
    {
        WriteUInt16(stream, value.Length);
        byte[] bytes = Encoding.Unicode.GetBytes(value);
        stream.Write(bytes, 0, bytes.Length);
    }

    /// <summary>A token whose body is led by its length, two bytes.</summary>
    public void Token(byte token, byte[] body)
    {
        data.WriteByte(token);
        WriteUInt16(data, body.Length);
        data.Write(body, 0, body.Length);
    }

    /// <summary>ENVCHANGE (0xE3) with a string value: 1 database, 4 packet size.</summary>
    public void EnvChange(byte type, string newValue, string oldValue)
    {
        var body = new MemoryStream();
        body.WriteByte(type);
        WriteBVarChar(body, newValue);
        WriteBVarChar(body, oldValue);
        Token(0xE3, body.ToArray());
    }

    /// <summary>ENVCHANGE (0xE3) with a binary value: 7 collation.</summary>
    public void EnvChangeBytes(byte type, byte[] newValue)
    {
        var body = new MemoryStream();
        body.WriteByte(type);
        body.WriteByte((byte)newValue.Length);
        body.Write(newValue, 0, newValue.Length);
        body.WriteByte(0);
        Token(0xE3, body.ToArray());
    }

    /// <summary>ERROR (0xAA), as SqlClient turns it into a SqlError.</summary>
    public void Error(int number, byte state, byte severity, string message)
    {
        var body = new MemoryStream();
        WriteUInt32(body, (uint)number);
        body.WriteByte(state);
        body.WriteByte(severity);
        WriteUsVarChar(body, message);
        WriteBVarChar(body, "SqlServerStub");
        WriteBVarChar(body, string.Empty);
        WriteUInt32(body, 1);
        Token(0xAA, body.ToArray());
    }

    /// <summary>DONE (0xFD): status bits, current command (0xC1 SELECT), row count.</summary>
    public void Done(int status, int command, long rowCount)
    {
        data.WriteByte(0xFD);
        WriteUInt16(data, status);
        WriteUInt16(data, command);
        WriteUInt32(data, (uint)rowCount);
        WriteUInt32(data, (uint)(rowCount >> 32));
    }

    /// <summary>
    /// COLMETADATA (0x81): every column goes out as a nullable NVARCHAR(4000) under its SQLite name.
    /// </summary>
    public void ColumnMetadata(SqliteDataReader reader, byte[] collation)
    {
        data.WriteByte(0x81);
        WriteUInt16(data, reader.FieldCount);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            WriteUInt32(data, 0);
            WriteUInt16(data, 0x0001);
            data.WriteByte(0xE7);
            WriteUInt16(data, 8000);
            data.Write(collation, 0, collation.Length);
            WriteBVarChar(data, reader.GetName(i));
        }
    }

    /// <summary>ROW (0xD1): each value as text, its length in bytes first, 0xFFFF for NULL.</summary>
    public void Row(SqliteDataReader reader)
    {
        data.WriteByte(0xD1);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            if (reader.IsDBNull(i))
            {
                WriteUInt16(data, 0xFFFF);
                continue;
            }
            object value = reader.GetValue(i);
            byte[] blob = value as byte[];
            string text = blob != null ? BitConverter.ToString(blob).Replace("-", string.Empty) : Convert.ToString(value, CultureInfo.InvariantCulture);
            byte[] bytes = Encoding.Unicode.GetBytes(text.Length > 4000 ? text.Substring(0, 4000) : text);
            WriteUInt16(data, bytes.Length);
            data.Write(bytes, 0, bytes.Length);
        }
    }
}
