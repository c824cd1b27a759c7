/// <summary>
/// The kind of data source a setting map belongs to. FILE and FULL are the names the file and
/// server entry controls use for the OleDb and Sql kinds.
/// </summary>
public enum OperationStatus {
	Odbc = 0,
	OleDb = 1,
	Sql = 2,
	FILE = OleDb,
	FULL = Sql
}
