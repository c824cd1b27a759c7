/*
 * Shows four check boxes, one per modifier, and converts between their checked states and a
 * ModifierKeys flags value. The constructor tags each box with its flag. BeginEdit stores the
 * editor service and value and sets the boxes, GetSelected ORs together the flags of the checked
 * boxes, and EndEdit clears the stored service and value. The editor calls these in that order
 * around each drop-down.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

/// <summary>
/// Represents a UserControl containing checkboxes to check modifier keys.
/// </summary>
sealed class ModifierPicker : UserControl
{
    /// <summary>
    /// Gets a value containing the state of the check boxes.
    /// </summary>
    public ModifierKeys GetSelected()
    {
        // Example: with Alt and Shift checked the loop yields Alt | Shift; with none checked it
        // returns None.
        ModifierKeys keys = global::ModifierKeys.None;
        foreach (CheckBox checkBox in this.checkBoxes)
        {
            if (checkBox.Checked)
            {
                // Tag must hold a ModifierKeys, as set in the constructor; unboxing a null Tag
                // throws.
                keys |= (ModifierKeys)checkBox.Tag;
            }
        }
        return keys;
    }

    CheckBox[] checkBoxes;

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutPanel;
    private CheckBox check_winkey;
    private Label labelCaption;
    private CheckBox check_alt;
    private CheckBox check_control;
    private CheckBox check_shift;

    /// <summary>
    /// Initializes a new instance of the ModifierPicker class.
    /// </summary>
    public ModifierPicker()
    {
        this.InitializeComponent();
        // The array is what both loops walk; the order of the boxes does not change the OR result.
        CheckBox[] checkBoxes = new CheckBox[4];
        checkBoxes[0] = this.check_alt;
        checkBoxes[1] = this.check_control;
        checkBoxes[2] = this.check_shift;
        checkBoxes[3] = this.check_winkey;
        this.checkBoxes = checkBoxes;
        this.check_alt.Tag = global::ModifierKeys.Alt;
        this.check_control.Tag = global::ModifierKeys.Control;
        this.check_shift.Tag = global::ModifierKeys.Shift;
        this.check_winkey.Tag = global::ModifierKeys.Win;
    }

    /// <summary>
    /// Prepares the control for editing and sets the check boxes.
    /// </summary>
    /// <param name="edSvc">Instance of IWindowsFormsEditorService which this user control is being called upon.</param><param name="value">Instance of current value containing modifier keys states.</param>
    public void BeginEdit(IWindowsFormsEditorService edSvc, object value)
    {
        // value must be a boxed ModifierKeys, since the unboxing cast below throws for null or for
        // any other type.
        this.SetEditorService(edSvc);
        // Every box is set from the passed value, so boxes checked by an earlier edit on this
        // reused picker are cleared.
        this.SetValue((ModifierKeys)value);
        // Example: value None gives Win, so only the Win box is checked; value Control checks only
        // the Control box.
        ModifierKeys selection = this.GetInitialSelection();
        foreach (CheckBox checkBox in this.checkBoxes)
        {
            ModifierKeys flag = (ModifierKeys)checkBox.Tag;
            checkBox.Checked = (selection & flag) != global::ModifierKeys.None;
        }
    }

    /// <summary>
    /// Ends the edit and releases the editor service.
    /// </summary>
    public void EndEdit()
    {
        // BeginEdit overwrites both fields first, so clearing them here leaves no state that
        // carries into the next edit.
        this.SetEditorService(null);
        this.SetValue(global::ModifierKeys.None);
    }

    /// <summary>
    /// With no modifier in the passed value, Win is the default selection. Otherwise the passed
    /// flags are masked to All.
    /// </summary>
    private ModifierKeys GetInitialSelection()
    {
        if (this.editValue == global::ModifierKeys.None)
        {
            return global::ModifierKeys.Win;
        }
        // Example: if the value is Alt|Shift, the result is Alt|Shift masked by All.
        return this.editValue & global::ModifierKeys.All;
    }

    private IWindowsFormsEditorService editorService;

    private IWindowsFormsEditorService GetEditorService()
    {
        return this.editorService;
    }

    private void SetEditorService(IWindowsFormsEditorService editorService)
    {
        this.editorService = editorService;
    }

    private void SetValue(ModifierKeys value)
    {
        this.editValue = value;
    }

    private ModifierKeys editValue;

    #region Base class overrides
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Places the caption across all four columns of the first row and the four boxes in the second
    /// row. No tags are set here, so the constructor must tag the boxes after this call.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.labelCaption = new System.Windows.Forms.Label();
        this.check_alt = new System.Windows.Forms.CheckBox();
        this.check_control = new System.Windows.Forms.CheckBox();
        this.check_shift = new System.Windows.Forms.CheckBox();
        this.check_winkey = new System.Windows.Forms.CheckBox();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel.ColumnCount = 4;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.Controls.Add(this.labelCaption, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.check_alt, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.check_control, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.check_shift, 2, 1);
        this.tableLayoutPanel.Controls.Add(this.check_winkey, 3, 1);
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel.Name = StringResolver.ResolveString(937070640);
        this.tableLayoutPanel.RowCount = 2;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel.Size = new System.Drawing.Size(272, 48);
        this.tableLayoutPanel.TabIndex = 0;
        // 
        // labelCaption
        // 
        this.labelCaption.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.labelCaption.AutoSize = true;
        this.tableLayoutPanel.SetColumnSpan(this.labelCaption, 4);
        this.labelCaption.Location = new System.Drawing.Point(3, 0);
        this.labelCaption.Name = StringResolver.ResolveString(937068764);
        this.labelCaption.Size = new System.Drawing.Size(266, 13);
        this.labelCaption.TabIndex = 0;
        this.labelCaption.Text = StringResolver.ResolveString(937070632);
        // 
        // check_alt
        // 
        this.check_alt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.check_alt.AutoSize = true;
        this.check_alt.Location = new System.Drawing.Point(3, 16);
        this.check_alt.Name = StringResolver.ResolveString(937070682);
        this.check_alt.Size = new System.Drawing.Size(38, 29);
        this.check_alt.TabIndex = 1;
        this.check_alt.Text = StringResolver.ResolveString(937070662);
        this.check_alt.UseVisualStyleBackColor = true;
        // 
        // check_control
        // 
        this.check_control.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.check_control.AutoSize = true;
        this.check_control.Location = new System.Drawing.Point(47, 16);
        this.check_control.Name = StringResolver.ResolveString(937070704);
        this.check_control.Size = new System.Drawing.Size(41, 29);
        this.check_control.TabIndex = 2;
        this.check_control.Text = StringResolver.ResolveString(937070688);
        this.check_control.UseVisualStyleBackColor = true;
        // 
        // check_shift
        // 
        this.check_shift.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.check_shift.AutoSize = true;
        this.check_shift.Location = new System.Drawing.Point(94, 16);
        this.check_shift.Name = StringResolver.ResolveString(937070699);
        this.check_shift.Size = new System.Drawing.Size(47, 29);
        this.check_shift.TabIndex = 3;
        this.check_shift.Text = StringResolver.ResolveString(937070745);
        this.check_shift.UseVisualStyleBackColor = true;
        // 
        // check_winkey
        // 
        this.check_winkey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.check_winkey.AutoSize = true;
        this.check_winkey.Location = new System.Drawing.Point(147, 16);
        this.check_winkey.Name = StringResolver.ResolveString(937070725);
        this.check_winkey.Size = new System.Drawing.Size(45, 29);
        this.check_winkey.TabIndex = 4;
        this.check_winkey.Text = StringResolver.ResolveString(937070769);
        this.check_winkey.UseVisualStyleBackColor = true;
        // 
        // ModifierPicker
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel);
        this.Name = StringResolver.ResolveString(937070779);
        this.Size = new System.Drawing.Size(272, 48);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion
}
