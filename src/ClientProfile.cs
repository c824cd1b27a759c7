/// <summary>
/// Plain data holder for one client profile. Nothing is validated, so any field may be null.
/// </summary>
public sealed class ClientProfile
{
    private string name;
    private string description;
    private string path;
    private string company;
    private string version;
    private DatabaseSourcePanel.AuthMode connection;
    private string tag;
    private ClientKind kind;
    private string notes;

    public string GetName()
    {
        return this.name;
    }

    public void SetName(string value)
    {
        this.name = value;
    }

    public string GetDescription()
    {
        return this.description;
    }

    public void SetDescription(string value)
    {
        this.description = value;
    }

    public string GetPath()
    {
        return this.path;
    }

    public void SetPath(string value)
    {
        this.path = value;
    }

    public string GetCompany()
    {
        return this.company;
    }

    public void SetCompany(string value)
    {
        this.company = value;
    }

    public string GetVersion()
    {
        return this.version;
    }

    public void SetVersion(string value)
    {
        this.version = value;
    }

    public DatabaseSourcePanel.AuthMode GetConnection()
    {
        return this.connection;
    }

    public void SetConnection(DatabaseSourcePanel.AuthMode value)
    {
        this.connection = value;
    }

    public string GetTag()
    {
        return this.tag;
    }

    public void SetTag(string value)
    {
        this.tag = value;
    }

    public ClientKind GetKind()
    {
        return this.kind;
    }

    public void SetKind(ClientKind value)
    {
        this.kind = value;
    }

    public string GetNotes()
    {
        return this.notes;
    }

    public void SetNotes(string value)
    {
        this.notes = value;
    }

    /// <summary>
    /// Stored values are fixed at 0 and 1; renumbering would change how existing profiles read.
    /// </summary>
    public enum ClientKind
    {
        RTC = 0,
        Classic = 1,
    }
}
