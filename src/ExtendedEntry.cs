/// <summary>
/// Extends ResourceBase with a TableQuery, a ContainerMap that is created in the constructor and
/// kept for the object's life because its setter is private, and enabled and visible flags that
/// start false. Builder takes the inner query's builder, calls Note with this entry's Address() and
/// returns it, so SetInner must be called before Builder is read.
/// </summary>
public sealed class ExtendedEntry : ResourceBase
{
    private TableQuery inner;

    private ContainerMap details;

    private bool enabled;

    private bool visible;

    public ExtendedEntry()
    {
        this.SetDetails(new ContainerMap());
    }

    public TableQuery GetInner()
    {
        return this.inner;
    }

    public void SetInner(TableQuery value)
    {
        this.inner = value;
    }

    public ContainerMap GetDetails()
    {
        return this.details;
    }

    private void SetDetails(ContainerMap value)
    {
        this.details = value;
    }

    public bool IsEnabled()
    {
        return this.enabled;
    }

    public void SetEnabled(bool value)
    {
        this.enabled = value;
    }

    public bool IsVisible()
    {
        return this.visible;
    }

    public void SetVisible(bool value)
    {
        this.visible = value;
    }

    public override QueryString Builder
    {
        get
        {
            QueryString query = this.GetInner().Builder;
            query.Note(this.Address());
            return query;
        }
    }
}
