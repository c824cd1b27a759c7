/*
 * ODBC provider for a SQL Server. It builds the connection string from stored values under
 * resolved key names, and opens OdbcConnection objects with that string.
 */
using System.Data.Common;
using System.Data.Odbc;

public sealed class OdbcProvider : DatabaseProvider {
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
	/// Connects through the SQL Server driver with the keys DatabaseSourcePanel writes; the stored
	/// Windows authentication value makes it a trusted connection.
	/// </summary>
	public override string GetConnectionString() {
		OdbcConnectionStringBuilder Builder = new OdbcConnectionStringBuilder();
		Builder.Driver = "SQL Server";
		Builder["Server"] = GetValue(StringResolver.ResolveString(937066563));
		// Only an exact match of the stored value with the resolved string selects a trusted
		// connection; any other value, empty included, sends user name and password.
		if (GetValue(StringResolver.ResolveString(937067983)) == StringResolver.ResolveString(937068008)) {
			Builder["Trusted_Connection"] = "Yes";
		} else {
			Builder["UID"] = GetValue(StringResolver.ResolveString(937066619));
			Builder["PWD"] = GetValue(StringResolver.ResolveString(937066598));
		}
		// An empty database value leaves the Database key out, so the string names no database.
		if (GetValue(StringResolver.ResolveString(937066645)).Length > 0)
			Builder["Database"] = GetValue(StringResolver.ResolveString(937066645));
		return Builder.ConnectionString;
	}
	public override DbConnection CreateConnection() {
		return new OdbcConnection(GetConnectionString());
	}
}
