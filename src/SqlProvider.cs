/*
 * SQL Server provider that turns the stored entry values into a SqlClient connection string and
 * opens SqlConnection objects from it.
 */
using System.Data.Common;
using System.Data.SqlClient;

public sealed class SqlProvider : DatabaseProvider {
	public override DbParameter CreateParameter(string ParameterName, DbDataType ParameterType) {
		return null;
	}
	public override DbParameter CreateParameter(string ParameterName, DbDataType ParameterType, int Size) {
		return null;
	}
	public override DbCommandBuilder CreateCommandBuilder(DbDataAdapter DataAdapter) {
		return null;
	}
	/// <summary>
	/// FORMAT is the server and LABEL its port; without a user name the connection uses integrated
	/// security.
	/// </summary>
	public override string GetConnectionString() {
		SqlConnectionStringBuilder Builder = new SqlConnectionStringBuilder();
		Builder.DataSource = GetValue("FORMAT");
		// A port is appended after a comma: FORMAT "db1" with LABEL "1500" gives the data source
		// "db1,1500". An empty LABEL leaves the server name alone.
		if (GetValue("LABEL").Length > 0)
			Builder.DataSource += "," + GetValue("LABEL");
		if (GetValue("USERNAME").Length > 0) {
			Builder.UserID = GetValue("USERNAME");
			Builder.Password = GetValue("PASSWORD");
		} else {
			Builder.IntegratedSecurity = true;
		}
		// With no database value, InitialCatalog stays unset.
		if (GetValue("DATABASE").Length > 0)
			Builder.InitialCatalog = GetValue("DATABASE");
		return Builder.ConnectionString;
	}
	public override DbConnection CreateConnection() {
		return new SqlConnection(GetConnectionString());
	}
}
