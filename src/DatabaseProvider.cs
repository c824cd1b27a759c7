using System.Data.Common;

/// <summary>
/// Each derived provider supplies parameter and command-builder creation for its data access
/// library.
/// </summary>
public abstract class DatabaseProvider {
	private ValueMap Labels_Field;
	private bool IsInitialized_Field;
	private bool IsRunning_Field;
	public abstract DbCommandBuilder CreateCommandBuilder(DbDataAdapter DataAdapter);
	public abstract DbParameter CreateParameter(string ParameterName, DbDataType ParameterType);
	public abstract DbParameter CreateParameter(string ParameterName, DbDataType ParameterType, int Size);
}
