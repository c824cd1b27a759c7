/*
 * Checks that SourceHelper.SyncComboItems makes a ComboBox's items match a list of names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class SourceHelperTests
{
    private static List<string> Items(ComboBox combo)
    {
        return combo.Items.Cast<string>().ToList();
    }

    [Fact]
    public void SyncInsertsNewNamesInOrderAndRemovesStaleOnes()
    {
        using (var combo = new ComboBox())
        {
            combo.Items.AddRange(new object[] { "b", "d", "x" });
            // Traced: b and x are removed, a, c and z are added, and d is kept, so the items
            // follow the list's order.
            SourceHelper.SyncComboItems(combo, new List<string> { "a", "c", "d", "z" });
            Assert.Equal(new[] { "a", "c", "d", "z" }, Items(combo));
        }
    }
}
