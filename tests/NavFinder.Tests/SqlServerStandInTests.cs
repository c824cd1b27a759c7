using System;
using System.Collections.Generic;
using Xunit;

/// <summary>
/// The SQL provider against the SQL Server stand-in (stubs/SqlServerStub), which serves the
/// databases in tests/data/sqlserver and master. SQLSTUB_PORT names its port, SQLSTUB_SERVER its
/// address (127.0.0.1 when unset).
/// </summary>
public class SqlServerStandInTests
{
    /// <summary>
    /// The keys RoleSelectionControl writes: FORMAT is the server, LABEL the port.
    /// </summary>
    private static ValueMap Settings(string database)
    {
        string port = Environment.GetEnvironmentVariable("SQLSTUB_PORT");
        Assert.False(string.IsNullOrEmpty(port), "SQLSTUB_PORT is not set: start stubs/SqlServerStub first (see README.md)");
        return new ValueMap {
            { "FORMAT", Environment.GetEnvironmentVariable("SQLSTUB_SERVER") ?? "127.0.0.1" },
            { "LABEL", port }, { "USERNAME", "tester" }, { "PASSWORD", "secret" }, { "DATABASE", database } };
    }

    private static SqlProvider Provider(string database)
    {
        var provider = new SqlProvider();
        provider.SetValues(Settings(database));
        return provider;
    }

    [Fact]
    public void LoadSourceNamesListsTheServedDatabases()
    {
        // RoleSelectionControl lists the databases with DATABASE cleared to null.
        List<string> names = SourceHelper.LoadSourceNames(new SqlProvider(), Settings(null));
        Assert.Equal(new[] { "Inventory", "master", "Sales" }, names);
    }

    [Fact]
    public void TestConnectionFailsWithTheServerMessageOnAnUnknownDatabase()
    {
        string error = string.Empty;
        Assert.False(Provider("Missing").TestConnection(ref error));
        Assert.Contains("Cannot open database \"Missing\" requested by the login", error);
    }

    [Fact]
    public void TestConnectionSucceedsOnAServedDatabase()
    {
        string error = string.Empty;
        Assert.True(Provider("Sales").TestConnection(ref error), error);
        Assert.Equal(string.Empty, error);
    }
}
