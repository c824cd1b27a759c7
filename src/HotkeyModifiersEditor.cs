/*
 * Edits a ModifierKeys value in a property grid through a drop-down ModifierPicker, which is
 * created once and reused for later edits.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

/// <summary>Specifies methods for editing hotkey modifier values.</summary>
public sealed class HotkeyModifiersEditor : UITypeEditor
{
    ModifierPicker picker = default(ModifierPicker);

    /// <summary>
    /// Initializes a new instance of HotkeyModifiersEditor.
    /// </summary>
    public HotkeyModifiersEditor()
    {
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        if (provider != null)
        {
            IWindowsFormsEditorService windowsFormsEditorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            // Without the editor service no drop-down can be shown, so the value comes back
            // unchanged.
            if (windowsFormsEditorService == null)
            {
                return value;
            }
            if (this.picker == null)
            {
                this.picker = new ModifierPicker();
            }
            this.picker.BeginEdit(windowsFormsEditorService, value);
            // DropDownControl returns only after the drop-down closes, so the selection read next
            // is the final one.
            windowsFormsEditorService.DropDownControl(this.picker);
            value = this.picker.GetSelected();
            this.picker.EndEdit();
        }
        // With a null provider the incoming value reaches the base call untouched.
        return base.EditValue(context, provider, value);
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.DropDown;
    }
}
