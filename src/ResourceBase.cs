/// <summary>
/// Base for resources with an address and a builder; the builder setter is private, so subclasses
/// override the getter to compose their own.
/// </summary>
public class ResourceBase {
	private string _Address;
	private QueryString _Builder;
	public ResourceBase() : base() {}
	public string Address() {
		return _Address;
	}
	public void Address(string Value) {
		_Address = Value;
	}
	public virtual QueryString Builder {
		get {
			return _Builder;
		}
		private set {
			_Builder = value;
		}
	}
	public string EscapedAddress() {
		return QueryString.Escape(Address());
	}
	public string RawAddress() {
		return Address();
	}
}
