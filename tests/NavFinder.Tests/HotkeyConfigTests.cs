/*
 * Checks how HotkeyConfig, built from a key name and four flags, turns the flags into ModifierKeys
 * and display text, and how it reads a blank or null key name.
 */
using System.Windows.Forms;
using Xunit;

public class HotkeyConfigTests
{
    [Fact]
    public void ModifiersCombineTheFlagsThatAreSet()
    {
        Assert.Equal(ModifierKeys.None, new HotkeyConfig("S", false, false, false, false).GetModifiers());
        // The flags come in the order Alt, Control, Shift, Win: here the first and last are set,
        // which gives Alt and Win.
        Assert.Equal(ModifierKeys.Alt | ModifierKeys.Win, new HotkeyConfig("S", true, false, false, true).GetModifiers());
        Assert.Equal(ModifierKeys.All, new HotkeyConfig("S", true, true, true, true).GetModifiers());
    }

    [Fact]
    public void DisplayTextPutsEachModifierBeforeTheKey()
    {
        Assert.Equal("Win + Shift + Alt + Control + F5", new HotkeyConfig("F5", true, true, true, true).ToDisplayString());
        Assert.Equal("Control + S", new HotkeyConfig("S", false, true, false, false).ToDisplayString());
    }

    [Fact]
    public void AnEmptyKeyNameIsNoKey()
    {
        // A key name of only white space gives Keys.None, and a null name still shows as None
        // after the modifiers.
        Assert.Equal(Keys.None, new HotkeyConfig(" ", false, false, false, true).Key);
        Assert.Equal("Win + None", new HotkeyConfig(null, false, false, false, true).ToDisplayString());
    }
}
