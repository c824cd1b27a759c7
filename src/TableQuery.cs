/// <summary>
/// Represents a table within a schema, with public primary-key and filter collections and a
/// parameter entry. Builder adds this table's address as the unit on the schema's builder, so
/// SetSchema must be called first.
/// </summary>
public sealed class TableQuery : ResourceBase {
    public BindingDictionary PrimaryKeys;
    public ParameterMap Filters;
    private ServiceResource m_Schema;
    private ExtendedEntry m_Parameters;

    public ServiceResource Schema() {
        return m_Schema;
    }

    public void SetSchema( ServiceResource schema ) {
        m_Schema = schema;
    }

    public ExtendedEntry Parameters() {
        return m_Parameters;
    }

    public void SetParameters( ExtendedEntry parameters ) {
        m_Parameters = parameters;
    }

    public override QueryString Builder {
        get {
            QueryString query = Schema().Builder;
            query.Unit( Address() );
            return query;
        }
    }
}
