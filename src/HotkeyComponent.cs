using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

/// <summary>
/// Represents a component that registers a system-wide hotkey and raises the
/// <see cref="HotkeyPressed"/> event when the hotkey is pressed.
/// </summary>
[ToolboxBitmap(typeof(HotkeyComponent), "ToolboxImage.bmp")]
public sealed partial class HotkeyComponent : System.ComponentModel.Component
{

    /// <summary>
    /// Occurs when the hotkey has been pressed.
    /// </summary>
    public event System.EventHandler HotkeyPressed;

    /// <summary>
    /// Holds child components created by InitializeComponent; disposed together with this
    /// component.
    /// </summary>
    IContainer components = default(IContainer);

    private sealed partial class HotkeyWindow : NativeWindow
    {
        /// <summary>
        /// The window routes hotkey messages back to the owning component, so it must be attached
        /// to its owner on creation.
        /// </summary>
        public HotkeyWindow(HotkeyComponent owner)
        {
            this.AttachOwner(owner);
        }

        /// <summary>
        /// Finalizer path: any failure while unregistering is swallowed, because an exception
        /// escaping a finalizer would end the process.
        /// </summary>
        ~HotkeyWindow()
        {
            try
            {
                this.Unregister();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The value -3 is the documented HWND_MESSAGE parent, which makes a message-only window
        /// that is never shown.
        /// </summary>
        private static IntPtr messageWindowParent = new IntPtr(-3);

        /// <summary>
        /// Unregister before the handle goes away, since the hotkey registration is tied to this
        /// window's handle.
        /// </summary>
        public override void DestroyHandle()
        {
            this.Unregister();
            base.DestroyHandle();
        }

        /// <summary>
        /// Same rule as DestroyHandle: drop the registration first, while the handle is still
        /// valid.
        /// </summary>
        public override void ReleaseHandle()
        {
            this.Unregister();
            base.ReleaseHandle();
        }

        private HotkeyComponent m_owner = default(HotkeyComponent);

        private short m_id = default(short);

        private void AttachOwner(HotkeyComponent owner)
        {
            this.m_owner = owner;
        }

        private HotkeyComponent GetOwner()
        {
            return this.m_owner;
        }

        /// <summary>
        /// Registers the owner's modifiers and key on a message-only window, under an id taken from
        /// a new global atom. A failed registration throws a Win32Exception with the last Win32
        /// error, such as 1409 when the combination is already registered.
        /// </summary>
        public void Register()
        {
            this.Unregister();
            if (this.Handle == IntPtr.Zero)
            {
                CreateParams createParams = new CreateParams();
                createParams.Parent = messageWindowParent;
                this.CreateHandle(createParams);
            }
            this.m_id = NativeMethods.GlobalAddAtom(typeof(HotkeyWindow).FullName + Guid.NewGuid().ToString());
            if (this.m_id == 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            if (!NativeMethods.RegisterHotKey(this.Handle, this.m_id, (int)this.GetOwner().GetModifiers(), (int)this.GetOwner().GetKey()))
            {
                int error = Marshal.GetLastWin32Error();
                NativeMethods.GlobalDeleteAtom(this.m_id);
                this.m_id = 0;
                throw new Win32Exception(error);
            }
        }

        /// <summary>
        /// Drops the registration and its atom; does nothing when nothing is registered.
        /// </summary>
        public void Unregister()
        {
            if (this.m_id != 0)
            {
                NativeMethods.UnregisterHotKey(this.Handle, this.m_id);
                NativeMethods.GlobalDeleteAtom(this.m_id);
                this.m_id = 0;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // 786 is 0x0312, WM_HOTKEY, posted to this window when the registered combination is
            // pressed.
            if (m.Msg == 786)
            {
                this.GetOwner().OnHotkeyPressed();
            }
            // Hotkey messages are also passed to the default handler, so other message handling is
            // not cut off.
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// Initializes a new instance of the HotkeyComponent class.
    /// </summary>
    public HotkeyComponent()
    {
        this.InitializeComponent();
        // Starting with no modifiers and no key means nothing is registered until both are set.
        this.SetModifiers(ModifierKeys.None);
        this.SetKey(Keys.None);
    }

    /// <summary>
    /// Initializes a new instance of the HotkeyComponent class.
    /// </summary>
    /// <param name="container">Container object to which to add this component.</param>
    public HotkeyComponent(IContainer container)
        : this()
    {
        // Adding to the container lets the container dispose this component along with its other
        // members.
        container.Add(this);
    }

    public void AddHotkeyPressed(EventHandler handler)
    {
        this.HotkeyPressed += handler;
    }

    private HotkeyWindow GetWindow()
    {
        return this.window;
    }

    private void SetWindow(HotkeyWindow value)
    {
        this.window = value;
    }

    public ModifierKeys GetModifiers()
    {
        return this.modifiers;
    }

    public void SetModifiers(ModifierKeys value)
    {
        this.modifiers = value;
    }

    public Keys GetKey()
    {
        return this.key;
    }

    public void SetKey(Keys value)
    {
        this.key = value;
    }

    /// <summary>
    /// Registers the hotkey combination, or releases the hotkey window if no
    /// combination is set.
    /// </summary>
    public void UpdateRegistration()
    {
        // The window is created lazily, on the first registration attempt.
        if (this.GetWindow() == null)
        {
            this.SetWindow(new HotkeyWindow(this));
        }
        try
        {
            // Both a modifier and a key are needed to register; when either is None, the window is
            // dropped instead.
            if (this.GetModifiers() != ModifierKeys.None && this.GetKey() != Keys.None)
            {
                this.GetWindow().Register();
            }
            else
            {
                // DestroyHandle is called only when a handle exists, because the window may never
                // have been created.
                if (this.GetWindow().Handle != IntPtr.Zero)
                {
                    this.GetWindow().DestroyHandle();
                }
                this.SetWindow(null);
            }
        }
        catch
        {
            // When registration fails, the window is dropped so the next call starts over with a
            // new one, and the error is then rethrown to the caller.
            if (this.GetWindow().Handle != IntPtr.Zero)
            {
                this.GetWindow().DestroyHandle();
            }
            this.SetWindow(null);
            throw;
        }
    }

    /// <summary>
    /// Shorthand to set the modifiers and the key, then to register
    /// the specified hotkey combination.
    /// </summary>
    /// <param name="modifier">Indicates which key should be hold (as modifier) for key to be pressed.</param>
    /// <param name="key">Indicates which key triggers the hotkey.</param>
    public void SetHotkey(ModifierKeys modifier, Keys key)
    {
        this.SetModifiers(modifier);
        this.SetKey(key);
        // Setting both values before registering means no half-set combination is ever registered.
        this.UpdateRegistration();
    }

    /// <summary>
    /// Shows the specified window and brings it to the foreground.
    /// </summary>
    /// <param name="windowHandle">Handle of the window to bring to the foreground.</param>
    public void BringWindowToFront(IntPtr windowHandle)
    {
        IntPtr foregroundWindow = NativeMethods.GetForegroundWindow();
        // The thread owning the current foreground window is needed to attach input queues below.
        IntPtr foregroundThread = NativeMethods.GetWindowThreadProcessId(foregroundWindow, IntPtr.Zero);
        IntPtr targetThread = NativeMethods.GetWindowThreadProcessId(windowHandle, IntPtr.Zero);
        // A minimized window is restored, not just shown, so it comes back at its normal size.
        if (NativeMethods.IsIconic(windowHandle))
        {
            NativeMethods.ShowWindow(windowHandle, NativeMethods.WindowShowCommand.Restore);
        }
        else
        {
            NativeMethods.ShowWindow(windowHandle, NativeMethods.WindowShowCommand.Show);
        }
        // SetForegroundWindow from another thread is usually refused, so the input queues are
        // joined for the call and then detached again.
        if (foregroundThread != targetThread)
        {
            NativeMethods.AttachThreadInput(foregroundThread, targetThread, true);
            NativeMethods.SetForegroundWindow(windowHandle);
            NativeMethods.AttachThreadInput(foregroundThread, targetThread, false);
            return;
        }
        NativeMethods.SetForegroundWindow(windowHandle);
    }

    protected void OnHotkeyPressed()
    {
        // The handler is called only when at least one subscriber is present.
        if (this.HotkeyPressed != null)
        {
            this.HotkeyPressed(this, new EventArgs());
        }
    }

    #region Base class overrides
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            // Only a managed dispose unregisters and destroys the window explicitly; otherwise the
            // window's finalizer handles it.
            if (this.GetWindow() != null)
            {
                this.GetWindow().DestroyHandle();
            }
        }
        this.SetWindow(null);
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
    }
    #endregion

    private HotkeyWindow window;

    private ModifierKeys modifiers;

    private Keys key;
}
