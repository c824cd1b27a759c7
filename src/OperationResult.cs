/// <summary>
/// Headers is created in the constructor, so it is never null on a new instance.
/// </summary>
public sealed class OperationResult {
	public ValueMap Headers;
	private OperationStatus _Status;
	private string _Title;
	private string _Summary;
	private string _Code;
	public OperationResult() {
		Headers = new ValueMap();
	}
	public OperationStatus Kind() {
		return _Status;
	}
	public void Kind(OperationStatus Value) {
		_Status = Value;
	}
	public string Title() {
		return _Title;
	}
	public void Title(string Value) {
		_Title = Value;
	}
	public string Summary() {
		return _Summary;
	}
	public void Summary(string Value) {
		_Summary = Value;
	}
	public string Code() {
		return _Code;
	}
	public void Code(string Value) {
		_Code = Value;
	}
}
