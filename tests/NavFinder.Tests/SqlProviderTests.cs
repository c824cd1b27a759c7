/*
 * Checks that SqlProvider turns a ValueMap into a connection string. The string is parsed back
 * with SqlConnectionStringBuilder, so the tests compare fields rather than raw text.
 */
using System.Data.SqlClient;
using Xunit;

public class SqlProviderTests
{
    private static SqlConnectionStringBuilder Build(ValueMap values)
    {
        var provider = new SqlProvider();
        provider.SetValues(values);
        return new SqlConnectionStringBuilder(provider.GetConnectionString());
    }

    [Fact]
    public void ServerPortUserAndDatabaseGoIntoTheConnectionString()
    {
        SqlConnectionStringBuilder builder = Build(new ValueMap {
            { "FORMAT", "db.example" }, { "LABEL", "1533" }, { "USERNAME", "reader" },
            { "PASSWORD", "secret" }, { "DATABASE", "Sales" } });
        // FORMAT is the server and LABEL the port, joined in SQL Server's host,port form:
        // db.example and 1533 give db.example,1533.
        Assert.Equal("db.example,1533", builder.DataSource);
        Assert.Equal("reader", builder.UserID);
        Assert.Equal("secret", builder.Password);
        Assert.Equal("Sales", builder.InitialCatalog);
        Assert.False(builder.IntegratedSecurity);
    }

    [Fact]
    public void NoUserMeansIntegratedSecurityAndANullDatabaseIsLeftOut()
    {
        // RoleSelectionControl clears DATABASE to null before it lists the databases.
        SqlConnectionStringBuilder builder = Build(new ValueMap {
            { "FORMAT", "db.example" }, { "LABEL", "" }, { "USERNAME", "" },
            { "PASSWORD", "" }, { "DATABASE", null } });
        // An empty LABEL leaves the bare host, an empty USERNAME turns on integrated security, and
        // a null DATABASE reads back as an empty InitialCatalog.
        Assert.Equal("db.example", builder.DataSource);
        Assert.True(builder.IntegratedSecurity);
        Assert.Equal(string.Empty, builder.InitialCatalog);
    }
}
