/*
 * Holds one stored settings object and turns it into database providers: its Kind picks the OLE
 * DB, SQL or ODBC provider class, and its Values configure that provider before a connection
 * string or handle is produced. SetSettings must be called before any other member, because each
 * one reads Settings() and a null settings object throws on Kind.
 */
using System;
using System.Data.Common;

public sealed class ConnectionManager {
    private OperationResult m_Settings;

    public OperationResult Settings() {
        return m_Settings;
    }

    public void SetSettings( OperationResult settings ) {
        m_Settings = settings;
    }

    /// <summary>
    /// Any Kind other than the three listed members throws, so a new OperationStatus member needs a
    /// case here as well as in ConnectionSettingsPage.
    /// </summary>
    public DatabaseProvider CreateProvider() {
        switch (Settings().Kind) {
            case OperationStatus.OleDb:
                return new OleDbProvider();
            case OperationStatus.Sql:
                return new SqlProvider();
            case OperationStatus.Odbc:
                return new OdbcProvider();
            default:
                throw new Exception( StringResolver.ResolveString( 937069402 ) );
        }
    }

    /// <summary>
    /// Each call builds a fresh provider, and the values are applied before GetConnectionString so
    /// the string reflects the stored settings.
    /// </summary>
    public string GetConnectionString() {
        DatabaseProvider provider = CreateProvider();
        provider.SetValues( Settings().Values );
        return provider.GetConnectionString();
    }

    public DbConnection CreateConnection() {
        return CreateProvider().CreateConnection();
    }

    /// <summary>
    /// The handle starts with an empty TableDictionary and keeps the configured provider.
    /// </summary>
    public ConnectionHandle CreateHandle() {
        DatabaseProvider provider = CreateProvider();
        provider.SetValues( Settings().Values );
        var handle = new ConnectionHandle( provider );
        return handle;
    }

    public sealed class ConnectionHandle {
        public TableDictionary Tables;
        private DatabaseProvider m_Provider;

        public ConnectionHandle( DatabaseProvider provider ) {
            m_Provider = provider;
            Tables = new TableDictionary();
        }
    }
}
