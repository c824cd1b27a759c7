/// <summary>
/// Resource for one service on a server, holding an endpoint table. Its Builder is a fresh
/// QueryString from the server, named by the server address, with Value set to this service's
/// address.
/// </summary>
public sealed class ServiceResource : ResourceBase {
	private ServerResource _Server;
	private TableDictionary _Endpoint;
	public ServiceResource() : base() {}
	public ServiceResource(ServerResource server, string address) : this() {
		Address(address);
		Server(server);
	}
	public ServerResource Server() {
		return _Server;
	}
	public void Server(ServerResource Value) {
		_Server = Value;
	}
	public TableDictionary Endpoint() {
		return _Endpoint;
	}
	public void Endpoint(TableDictionary Value) {
		_Endpoint = Value;
	}
	public override QueryString Builder {
		get {
			QueryString returnValue = Server().Builder;
			returnValue.Value(Address());
			return returnValue;
		}
	}
}
