using System.Data.Common;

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
}
