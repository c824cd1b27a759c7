/*
 * Declares Win32 entry points for managing global atoms, registering system-wide hotkeys and
 * bringing a window to the foreground. The hotkey pair is registered and unregistered by window
 * handle and id. The window functions allow checking whether a window is minimized, restoring or
 * showing it, and activating it.
 */
using System.Runtime.InteropServices;

internal static partial class NativeMethods
{
    /// <summary>
    /// Returns zero on failure, and SetLastError lets Marshal.GetLastWin32Error report the cause.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GlobalAddAtom", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    public static extern short GlobalAddAtom(string lpString);

    [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GlobalDeleteAtom")]
    public static extern short GlobalDeleteAtom(short nAtom);

    /// <summary>
    /// Returns false on failure, such as when the key combination is already registered.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "RegisterHotKey", SetLastError = true)]
    public static extern bool RegisterHotKey(System.IntPtr hWnd, int id, int fsModifiers, int vk);

    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "UnregisterHotKey", SetLastError = true)]
    public static extern bool UnregisterHotKey(System.IntPtr hWnd, int id);

    /// <summary>
    /// Shares input state between two threads, and a later call with fAttach false detaches them.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "AttachThreadInput")]
    public static extern bool AttachThreadInput(System.IntPtr idAttach, System.IntPtr idAttachTo, bool fAttach);

    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SetForegroundWindow")]
    public static extern bool SetForegroundWindow(System.IntPtr hwnd);

    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "IsIconic")]
    public static extern bool IsIconic(System.IntPtr hwnd);

    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetForegroundWindow")]
    public static extern System.IntPtr GetForegroundWindow();

    /// <summary>
    /// lpdwProcessId may be IntPtr.Zero when only the thread id is needed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetWindowThreadProcessId")]
    public static extern System.IntPtr GetWindowThreadProcessId(System.IntPtr hwnd, System.IntPtr lpdwProcessId);

    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "ShowWindow")]
    public static extern bool ShowWindow(System.IntPtr hwnd, WindowShowCommand nCmdShow);

    /// <summary>
    /// The nCmdShow values of ShowWindow.
    /// </summary>
    public enum WindowShowCommand : int
    {
        Show = 5,
        /// <summary>
        /// Restore returns a minimized window to its earlier size and position.
        /// </summary>
        Restore = 9,
    }
}
