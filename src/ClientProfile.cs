/// <summary>
/// Holds one client connection profile: server and database names, company, user name, password,
/// authentication mode, client folder, client kind and server address. Each value has a plain
/// getter and setter with no checks, so null and empty strings are stored as given. Until set, the
/// strings are null, and authMode and kind hold their enums' zero value, which for ClientKind is
/// RTC. The nested ClientKind enum defines only RTC = 0 and Classic = 1.
/// </summary>
public sealed class ClientProfile
{
    private string serverName;
    private string databaseName;
    private string company;
    private string userName;
    private string password;
    private DatabaseSourcePanel.AuthMode authMode;
    private string clientFolder;
    private ClientKind kind;
    private string serverAddress;

    public string GetServerName()
    {
        return this.serverName;
    }

    public void SetServerName(string value)
    {
        this.serverName = value;
    }

    public string GetDatabaseName()
    {
        return this.databaseName;
    }

    public void SetDatabaseName(string value)
    {
        this.databaseName = value;
    }

    public string GetCompany()
    {
        return this.company;
    }

    public void SetCompany(string value)
    {
        this.company = value;
    }

    public string GetUserName()
    {
        return this.userName;
    }

    public void SetUserName(string value)
    {
        this.userName = value;
    }

    public string GetPassword()
    {
        return this.password;
    }

    public void SetPassword(string value)
    {
        this.password = value;
    }

    public DatabaseSourcePanel.AuthMode GetAuthMode()
    {
        return this.authMode;
    }

    public void SetAuthMode(DatabaseSourcePanel.AuthMode value)
    {
        this.authMode = value;
    }

    public string GetClientFolder()
    {
        return this.clientFolder;
    }

    public void SetClientFolder(string value)
    {
        this.clientFolder = value;
    }

    public ClientKind GetKind()
    {
        return this.kind;
    }

    public void SetKind(ClientKind value)
    {
        this.kind = value;
    }

    public string GetServerAddress()
    {
        return this.serverAddress;
    }

    public void SetServerAddress(string value)
    {
        this.serverAddress = value;
    }

    public enum ClientKind
    {
        RTC = 0,
        Classic = 1,
    }
}
