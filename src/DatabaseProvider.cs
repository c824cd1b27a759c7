using System;
using System.Data.Common;

/// <summary>
/// Each derived provider supplies parameter and command-builder creation for its data access
/// library.
/// </summary>
public abstract class DatabaseProvider {
	private ValueMap Values_Field;
	private bool IsInitialized_Field;
	private bool IsRunning_Field;
	public abstract DbCommandBuilder CreateCommandBuilder(DbDataAdapter DataAdapter);
	public abstract DbParameter CreateParameter(string ParameterName, DbDataType ParameterType);
	public abstract DbParameter CreateParameter(string ParameterName, DbDataType ParameterType, int Size);
	/// <summary>
	/// Builds the connection string from the values the provider's entry control wrote.
	/// </summary>
	public abstract string GetConnectionString();
	/// <summary>
	/// A new, closed connection for the current connection string.
	/// </summary>
	public abstract DbConnection CreateConnection();
	public void SetValues(ValueMap Values) {
		Values_Field = Values;
	}
	/// <summary>
	/// The value stored under Key, or an empty string when there is none, so a key missing from the
	/// map, or set to null, leaves its part out of the connection string.
	/// </summary>
	protected string GetValue(string Key) {
		string returnValue = null;
		if (Values_Field != null && Values_Field.ContainsKey(Key))
			returnValue = Values_Field[Key];
		return returnValue ?? string.Empty;
	}
	/// <summary>
	/// Opens and closes a connection; on failure ErrorMessage gets the reason and false is returned.
	/// </summary>
	public bool TestConnection(ref string ErrorMessage) {
		try {
			using (DbConnection Connection = CreateConnection()) {
				Connection.Open();
				Connection.Close();
			}
			return true;
		}
		catch (Exception Ex) {
			ErrorMessage = Ex.Message;
			return false;
		}
	}
	/// <summary>
	/// One resource for each database on the server the open connection points at, keyed and
	/// addressed by the database name.
	/// </summary>
	public virtual ServerMap LoadServers(DbConnection Connection) {
		ServerMap returnValue = new ServerMap();
		using (DbCommand Command = Connection.CreateCommand()) {
			Command.CommandText = "SELECT name FROM sys.databases ORDER BY name";
			using (DbDataReader Reader = Command.ExecuteReader()) {
				while (Reader.Read()) {
					string Name = Reader.GetString(0);
					returnValue[Name] = new ServerResource(Name);
				}
			}
		}
		return returnValue;
	}
}
