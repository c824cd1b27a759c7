/*
 * Checks that ConnectionManager, once given an OperationResult through SetSettings, picks its
 * provider from the settings' Kind and builds its connection string from the settings' Values.
 */
using System.Data.SqlClient;
using Xunit;

public class ConnectionManagerTests
{
    /// <summary>
    /// Each call builds a fresh manager, so no case shares settings with another.
    /// </summary>
    private static ConnectionManager Manager(OperationStatus kind)
    {
        var settings = new OperationResult();
        settings.Kind = kind;
        var manager = new ConnectionManager();
        manager.SetSettings(settings);
        return manager;
    }

    [Fact]
    public void CreateProviderFollowsTheSettingsKind()
    {
        Assert.IsType<SqlProvider>(Manager(OperationStatus.Sql).CreateProvider());
        Assert.IsType<OdbcProvider>(Manager(OperationStatus.Odbc).CreateProvider());
        Assert.IsType<OleDbProvider>(Manager(OperationStatus.OleDb).CreateProvider());
        // The entry controls report their kinds as FULL and FILE.
        Assert.IsType<SqlProvider>(Manager(OperationStatus.FULL).CreateProvider());
        Assert.IsType<OleDbProvider>(Manager(OperationStatus.FILE).CreateProvider());
    }

    [Fact]
    public void ConnectionStringComesFromTheSettingsValues()
    {
        ConnectionManager manager = Manager(OperationStatus.Sql);
        // The FORMAT value becomes the data source and DATABASE the initial catalog, as parsing
        // the result with SqlConnectionStringBuilder below shows.
        manager.Settings().Values["FORMAT"] = "db.example";
        manager.Settings().Values["DATABASE"] = "Sales";
        var builder = new SqlConnectionStringBuilder(manager.GetConnectionString());
        Assert.Equal("db.example", builder.DataSource);
        Assert.Equal("Sales", builder.InitialCatalog);
    }
}
