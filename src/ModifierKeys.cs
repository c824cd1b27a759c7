/// <summary>
/// Flag values combine by bits; All is 15, every modifier together.
/// </summary>
[System.ComponentModel.Editor(typeof(HotkeyModifiersEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.Flags()]
public enum ModifierKeys
{
    None = 0,
    Alt = 1,
    Control = 2,
    Shift = 4,
    Win = 8,
    All = Alt + Control + Shift + Win
}
