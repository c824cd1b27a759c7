/*
 * Entry point: turns on visual styles, makes controls default to GDI text rendering, and then runs
 * the message loop until MainForm closes.
 */
using System;
using System.Windows.Forms;

internal static class Program
{
    // Methods
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
}
