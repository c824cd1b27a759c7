/// <summary>
/// Values is created in the constructor, so it is never null on a new instance.
/// </summary>
public sealed class OperationResult {
	public ValueMap Values;
	private OperationStatus _Kind;
	private string _Title;
	private string _Summary;
	private string _Code;
	public OperationResult() {
		Values = new ValueMap();
	}
	public OperationStatus Kind {
		get {
			return _Kind;
		}
		set {
			_Kind = value;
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
