// Part of the SQL Server stand-in (see Program.cs): the databases it serves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

internal sealed class DatabaseFolder
{
    /// <summary>
    /// The database a login gets when it names none, as on SQL Server; it is an empty in-memory
    /// database unless the folder holds master.db.
    /// </summary>
    public const string DefaultDatabase = "master";

    private readonly string folder;

    public DatabaseFolder(string folder)
    {
        this.folder = folder;
    }

    public List<string> DatabaseNames()
    {
        var names = Directory.GetFiles(folder, "*.db").Select(Path.GetFileNameWithoutExtension).ToList();
        if (!names.Contains(DefaultDatabase, StringComparer.OrdinalIgnoreCase))
        {
            names.Add(DefaultDatabase);
        }
        names.Sort(StringComparer.OrdinalIgnoreCase);
        return names;
    }

    /// <summary>
    /// Opens the named database with the sys schema attached, or returns null when it is not
    /// served; name gets the database's name as the folder spells it.
    /// </summary>
    public SqliteConnection Open(string database, out string name)
    {
        List<string> names = DatabaseNames();
        name = names.FirstOrDefault(n => string.Equals(n, database, StringComparison.OrdinalIgnoreCase));
        if (name == null)
        {
            return null;
        }
        string path = Path.Combine(folder, name + ".db");
        var builder = new SqliteConnectionStringBuilder();
        builder.DataSource = File.Exists(path) ? path : ":memory:";
        builder.Mode = File.Exists(path) ? SqliteOpenMode.ReadWrite : SqliteOpenMode.Memory;
        var connection = new SqliteConnection(builder.ConnectionString);
        connection.Open();
        using (SqliteCommand command = connection.CreateCommand())
        {
            // The names compare as SQL Server's default collation does, whatever their case.
            command.CommandText = "ATTACH DATABASE ':memory:' AS sys; CREATE TABLE sys.databases (name TEXT COLLATE NOCASE NOT NULL, database_id INTEGER NOT NULL);";
            command.ExecuteNonQuery();
            command.CommandText = "INSERT INTO sys.databases (name, database_id) VALUES ($name, $id)";
            SqliteParameter nameParameter = command.Parameters.Add("$name", SqliteType.Text);
            SqliteParameter idParameter = command.Parameters.Add("$id", SqliteType.Integer);
            for (int i = 0; i < names.Count; i++)
            {
                nameParameter.Value = names[i];
                idParameter.Value = i + 1;
                command.ExecuteNonQuery();
            }
        }
        return connection;
    }
}
