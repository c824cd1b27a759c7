/// <summary>
/// Resource for a server address with its service map; every Builder read makes a new QueryString
/// named by the address.
/// </summary>
public sealed class ServerResource : ResourceBase {
	private ServiceMap _Services;
	public ServerResource() : base() {}
	public ServerResource(string address) : this() {
		Address(address);
	}
	public ServiceMap Services() {
		return _Services;
	}
	public void Services(ServiceMap Value) {
		_Services = Value;
	}
	public override QueryString Builder {
		get {
			return new QueryString(Address());
		}
	}
}
