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
	public OperationStatus Kind {
		get {
			return _Status;
		}
		set {
			_Status = value;
		}
	}
	public string Title {
		get {
			return _Title;
		}
		set {
			_Title = value;
		}
	}
	public string Summary {
		get {
			return _Summary;
		}
		set {
			_Summary = value;
		}
	}
	public string Code {
		get {
			return _Code;
		}
		set {
			_Code = value;
		}
	}
}
