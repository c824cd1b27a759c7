/*
 * Checks that MainForm.HasColumn finds a reader column by name whatever its case, and gives false
 * for a name that is absent.
 */
using System.Data;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void HasColumnMatchesNamesWhateverTheirCase()
    {
        var table = new DataTable();
        table.Columns.Add("No_");
        table.Columns.Add("Fld1");
        using (var reader = table.CreateDataReader())
        {
            Assert.True(MainForm.HasColumn(reader, "no_"));
            Assert.True(MainForm.HasColumn(reader, "FLD1"));
            Assert.False(MainForm.HasColumn(reader, "Fld2"));
        }
    }
}
