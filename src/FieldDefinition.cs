/// <summary>
/// Describes one column of a TableQuery: key and identity flags, data type, name, description, and
/// nullable precision, scale and maximum length, which start as null to mean unset. Builder extends
/// the owning table's query builder with this column's address, so SetTable must be called before
/// Builder is read. IsTextType returns true only for the character and text data types; binary,
/// blob and any other type give false.
/// </summary>
public sealed class FieldDefinition : ResourceBase {
    private bool m_IsKey;
    private bool m_IsIdentity;
    private DbDataType m_DataType;
    private string m_ColumnName;
    private string m_Description;
    private int? m_Precision;
    private int? m_Scale;
    private int? m_MaxLength;
    private TableQuery m_Table;

    public FieldDefinition() {
        SetPrecision( null );
        SetScale( null );
        SetMaxLength( null );
    }

    public bool IsKey() {
        return m_IsKey;
    }

    public void SetIsKey( bool value ) {
        m_IsKey = value;
    }

    public bool IsIdentity() {
        return m_IsIdentity;
    }

    public void SetIsIdentity( bool value ) {
        m_IsIdentity = value;
    }

    public DbDataType DataType() {
        return m_DataType;
    }

    public void SetDataType( DbDataType value ) {
        m_DataType = value;
    }

    public string ColumnName() {
        return m_ColumnName;
    }

    public void SetColumnName( string value ) {
        m_ColumnName = value;
    }

    public string Description() {
        return m_Description;
    }

    public void SetDescription( string value ) {
        m_Description = value;
    }

    public int? Precision() {
        return m_Precision;
    }

    public void SetPrecision( int? value ) {
        m_Precision = value;
    }

    public int? Scale() {
        return m_Scale;
    }

    public void SetScale( int? value ) {
        m_Scale = value;
    }

    public int? MaxLength() {
        return m_MaxLength;
    }

    public void SetMaxLength( int? value ) {
        m_MaxLength = value;
    }

    public TableQuery Table() {
        return m_Table;
    }

    public void SetTable( TableQuery value ) {
        m_Table = value;
    }

    public override QueryString Builder {
        get {
            // Reads Table().Builder, so a null table throws here. The column's address is added as
            // the source on whatever QueryString the table returns.
            QueryString query = Table().Builder;
            query.Source( Address() );
            return query;
        }
    }

    public bool IsTextType() {
        switch (DataType()) {
            case DbDataType.dbChar:
            case DbDataType.dbNChar:
            case DbDataType.dbVarChar2:
            case DbDataType.dbVarChar:
            case DbDataType.dbNVarChar:
            case DbDataType.dbText1:
            case DbDataType.dbText2:
            case DbDataType.dbText3:
            case DbDataType.dbText4:
                return true;
            // These binary and blob cases fall through to false along with every unlisted type.
            case DbDataType.dbBinary1:
            case DbDataType.dbVarBinary2:
            case DbDataType.dbVarBinary:
            case DbDataType.dbBlob1:
            case DbDataType.dbBlob2:
            case DbDataType.dbBlob3:
            case DbDataType.dbBlob4:
            default:
                return false;
        }
    }
}
