/*
 * Holds a hotkey as one Keys value plus four modifier flags. It can be built empty, from raw
 * values, or from the application settings object, whose Hotkey string is parsed into a Keys
 * member. GetModifiers folds the four flags into a ModifierKeys bit set, and ToDisplayString reads
 * that set to build a readable label.
 */
using System;
using System.Windows.Forms;

public sealed class HotkeyConfig
{
    // Fields
    private bool alt;
    private bool control;
    private bool shift;
    private bool win;
    private Keys key;

    // Methods
    public HotkeyConfig()
    {
    }
    /// <summary>
    /// Chains to the five-argument constructor, so a settings Hotkey string that does not parse
    /// makes this constructor throw.
    /// </summary>
    internal HotkeyConfig(NavFinder.Properties.Settings writeableSettings) 
        : this(writeableSettings.Hotkey, writeableSettings.HotkeyAlt, writeableSettings.HotkeyControl, writeableSettings.HotkeyShift, writeableSettings.HotkeyWin)
    {
    }
    public HotkeyConfig(string hotkeyString, bool isAlt, bool isControl, bool isShift, bool isWin)
    {
        this.Alt = isAlt;
        this.Control = isControl;
        this.Shift = isShift;
        this.Win = isWin;
        // ParseKey runs after the flags are set; if it throws, the constructor fails and no object
        // reaches the caller.
        this.Key = this.ParseKey(hotkeyString);
    }

    public bool Alt
    {
        get
        {
            return this.alt;
        }
        set
        {
            this.alt = value;
        }
    }

    public bool Control
    {
        get
        {
            return this.control;
        }
        set
        {
            this.control = value;
        }
    }

    public bool Shift
    {
        get
        {
            return this.shift;
        }
        set
        {
            this.shift = value;
        }
    }

    public bool Win
    {
        get
        {
            return this.win;
        }
        set
        {
            this.win = value;
        }
    }

    public Keys Key
    {
        get
        {
            return this.key;
        }
        set
        {
            this.key = value;
        }
    }

    private Keys ParseKey(string hotkeyString)
    {
        // Null, empty or whitespace-only text gives Keys.None instead of an error.
        if (string.IsNullOrWhiteSpace(hotkeyString))
        {
            return Keys.None;
        }
        Keys result = Keys.None;
        // Otherwise the text must be something Enum.TryParse accepts for Keys, such as "F5", which
        // gives Keys.F5.
        if (!Enum.TryParse<Keys>(hotkeyString, out result))
        {
            // Failure is reported as a general Exception whose message is a resolved format string
            // filled with the rejected text.
            throw new Exception(string.Format(StringResolver.ResolveString(937078640), hotkeyString));
        }
        return result;
    }

    /// <summary>
    /// Each true flag ORs in its bit, and all four false gives ModifierKeys.None.
    /// </summary>
    public ModifierKeys GetModifiers()
    {
        ModifierKeys result = ModifierKeys.None;
        if (this.Alt)
        {
            result |= ModifierKeys.Alt;
        }
        if (this.Control)
        {
            result |= ModifierKeys.Control;
        }
        if (this.Shift)
        {
            result |= ModifierKeys.Shift;
        }
        if (this.Win)
        {
            result |= ModifierKeys.Win;
        }
        return result;
    }
    public string ToDisplayString()
    {
        string result = this.Key.ToString();
        // Each match prepends its name, so later checks end up leftmost: Control and Shift with F5
        // give "Shift + Control + F5", and all four give "Win + Shift + Alt + Control + F5".
        if ((this.GetModifiers() & ModifierKeys.Control) == ModifierKeys.Control)
        {
            result = "Control + " + result;
        }
        if ((this.GetModifiers() & ModifierKeys.Alt) == ModifierKeys.Alt)
        {
            result = "Alt + " + result;
        }
        if ((this.GetModifiers() & ModifierKeys.Shift) == ModifierKeys.Shift)
        {
            result = "Shift + " + result;
        }
        if ((this.GetModifiers() & ModifierKeys.Win) == ModifierKeys.Win)
        {
            result = "Win + " + result;
        }
        return result;
    }
}
