using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;

/// <summary>
/// Every factory method here returns null, so callers must handle a null result.
/// </summary>
public sealed class OleDbProvider : DatabaseProvider {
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
	/// The text driver opens the folder of the SOURCE file; each text file in it is a table.
	/// </summary>
	public override string GetConnectionString() {
		OleDbConnectionStringBuilder Builder = new OleDbConnectionStringBuilder();
		Builder.Provider = "Microsoft.Jet.OLEDB.4.0";
		Builder.DataSource = GetValue("SOURCE").Length > 0 ? Path.GetDirectoryName(GetValue("SOURCE")) : string.Empty;
		Builder["Extended Properties"] = "text;HDR=Yes;FMT=Delimited";
		return Builder.ConnectionString;
	}
	public override DbConnection CreateConnection() {
		return new OleDbConnection(GetConnectionString());
	}
	/// <summary>
	/// A text source has no databases: its tables, the files of the folder, are listed instead.
	/// </summary>
	public override ServerMap LoadServers(DbConnection Connection) {
		ServerMap returnValue = new ServerMap();
		foreach (DataRow Row in Connection.GetSchema("Tables").Rows) {
			string Name = Row["TABLE_NAME"].ToString();
			returnValue[Name] = new ServerResource(Name);
		}
		return returnValue;
	}
}
