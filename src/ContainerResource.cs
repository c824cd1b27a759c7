/// <summary>
/// Resource linking an owner field definition to an extended entry target; its Builder takes the
/// target's builder and sets Source to this resource's address.
/// </summary>
public sealed class ContainerResource : ResourceBase {
	private FieldDefinition _Owner;
	private ExtendedEntry _Target;
	public ContainerResource() : base() {}
	public FieldDefinition Owner() {
		return _Owner;
	}
	public void Owner(FieldDefinition Value) {
		_Owner = Value;
	}
	public ExtendedEntry Target() {
		return _Target;
	}
	public void Target(ExtendedEntry Value) {
		_Target = Value;
	}
	public override QueryString Builder {
		get {
			QueryString returnValue = Target().Builder;
			returnValue.Source(Address());
			return returnValue;
		}
	}
}
