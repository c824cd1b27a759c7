/*
 * Checks how the resource objects fill a QueryString through their Builder property. A server,
 * service and table chain sets Name, Value and Unit. A field on that table adds Source. A
 * container around an entry sets Source, and the entry adds Note.
 */
using Xunit;

public class ResourceBuilderTests
{
    /// <summary>
    /// Builds the host, svc and tbl chain afresh for each call, so no test shares objects with
    /// another.
    /// </summary>
    private static TableQuery Table()
    {
        var service = new ServiceResource(new ServerResource("host"), "svc");
        var table = new TableQuery();
        table.SetSchema(service);
        table.Address("tbl");
        return table;
    }

    [Fact]
    public void ServerServiceAndTableFillNameValueAndUnit()
    {
        QueryString query = Table().Builder;
        Assert.Equal("host", query.Name());
        Assert.Equal("svc", query.Value());
        Assert.Equal("tbl", query.Unit());
        Assert.Null(query.Source());
        Assert.Null(query.Note());
    }

    [Fact]
    public void FieldSetsSourceOnItsTable()
    {
        var field = new FieldDefinition();
        field.SetTable(Table());
        field.Address("col");
        QueryString query = field.Builder;
        Assert.Equal("tbl", query.Unit());
        Assert.Equal("col", query.Source());
    }

    [Fact]
    public void EntryAddsANoteAndContainerOverwritesSource()
    {
        var entry = new ExtendedEntry();
        entry.SetInner(Table());
        entry.Address("entry");
        var container = new ContainerResource();
        container.Target(entry);
        container.Address("box");
        // The container's address ends up in Source. Name and Unit still come from the table chain
        // inside the entry.
        QueryString query = container.Builder;
        Assert.Equal("host", query.Name());
        Assert.Equal("tbl", query.Unit());
        Assert.Equal("entry", query.Note());
        Assert.Equal("box", query.Source());
    }
}
