/*
 * Dialog that edits a HotkeyConfig. The caller sets Settings before showing it, and Load copies
 * those values into the check boxes and key box; the key box then captures the next non-modifier
 * key press. OK builds a fresh HotkeyConfig from the controls and clears Cancelled. Every other
 * way of closing leaves Cancelled true, as Load set it, and leaves Settings as it was passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class HotkeySettingsForm : Form
{
    // Fields
    private Keys selectedKey;
    private IContainer components;
    private Button okButton;
    private TextBox keyTextBox;
    private Label keyLabel;
    private HotkeyComponent hotkeyComponent;
    private HotkeyComponent secondHotkeyComponent;
    private CheckBox altCheckBox;
    private CheckBox controlCheckBox;
    private CheckBox shiftCheckBox;
    private CheckBox winCheckBox;
    private Button cancelButton;
    private Label descriptionLabel;
    private HotkeyConfig settings;
    private bool cancelled;

    // Methods
    public HotkeySettingsForm()
    {
        this.InitializeComponent();
    }

    public HotkeyConfig Settings
    {
        get
        {
            return this.settings;
        }
        set
        {
            this.settings = value;
        }
    }

    public bool Cancelled
    {
        get
        {
            return this.cancelled;
        }
        set
        {
            this.cancelled = value;
        }
    }

    private void hotkeyComponent_HotkeyPressed(object sender, EventArgs e)
    {
    }

    private void keyTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
    }

    private void keyTextBox_KeyDown(object sender, KeyEventArgs e)
    {
        // Modifier keys on their own (Shift, Control, Alt reported as Menu, and either Windows
        // key) are ignored so that modifiers come only from the check boxes; any other key
        // replaces both the text and selectedKey.
        if (e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Menu && e.KeyCode != Keys.LWin && e.KeyCode != Keys.RWin)
        {
            this.keyTextBox.Text = e.KeyCode.ToString();
            this.selectedKey = e.KeyCode;
        }
        // Marking the key handled and suppressing the key press stops the text box from inserting
        // the typed character, so the box shows only the key name.
        e.Handled = true;
        e.SuppressKeyPress = true;
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        // A new object is built rather than the one passed in being changed, so a caller holding
        // the old reference keeps its values.
        this.Settings = new HotkeyConfig();
        this.Settings.Alt = this.altCheckBox.Checked;
        this.Settings.Control = this.controlCheckBox.Checked;
        this.Settings.Shift = this.shiftCheckBox.Checked;
        this.Settings.Win = this.winCheckBox.Checked;
        this.Settings.Key = this.selectedKey;
        // Cancelled is set true on Load and false only on OK; after a close, false means the user
        // confirmed.
        this.Cancelled = false;
        this.Close();
    }

    private void HotkeySettingsForm_Load(object sender, EventArgs e)
    {
        // Set before loading, so closing by Cancel, Escape or the window's close box reports
        // cancellation.
        this.Cancelled = true;
        this.LoadSettings();
    }

    private void LoadSettings()
    {
        // With no Settings supplied, the controls keep their designer state: all boxes clear,
        // empty text and Keys.None.
        if (this.Settings != null)
        {
            this.altCheckBox.Checked = this.Settings.Alt;
            this.controlCheckBox.Checked = this.Settings.Control;
            this.shiftCheckBox.Checked = this.Settings.Shift;
            this.winCheckBox.Checked = this.Settings.Win;
            this.keyTextBox.Text = this.Settings.Key.ToString();
            this.selectedKey = this.Settings.Key;
        }
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void HotkeySettingsForm_HelpButtonClicked(object sender, CancelEventArgs e)
    {
        // Choosing OK in the message box passes a resolved target to Launcher.OpenTarget.
        if (MessageBox.Show(this, StringResolver.ResolveString(937072229), StringResolver.ResolveString(937072290), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
        {
            Launcher.OpenTarget(StringResolver.ResolveString(937077871));
        }
        // Handled here, so the form does not go on into context-help mode.
        e.Cancel = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotkeySettingsForm));
        this.okButton = new System.Windows.Forms.Button();
        this.keyTextBox = new System.Windows.Forms.TextBox();
        this.keyLabel = new System.Windows.Forms.Label();
        this.hotkeyComponent = new HotkeyComponent(this.components);
        this.secondHotkeyComponent = new HotkeyComponent(this.components);
        this.altCheckBox = new System.Windows.Forms.CheckBox();
        this.controlCheckBox = new System.Windows.Forms.CheckBox();
        this.shiftCheckBox = new System.Windows.Forms.CheckBox();
        this.winCheckBox = new System.Windows.Forms.CheckBox();
        this.cancelButton = new System.Windows.Forms.Button();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // okButton
        // 
        this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.okButton.Location = new System.Drawing.Point(64, 189);
        this.okButton.Name = StringResolver.ResolveString(937072417);
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 6;
        this.okButton.Text = StringResolver.ResolveString(937072429);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // keyTextBox
        // 
        this.keyTextBox.Location = new System.Drawing.Point(15, 61);
        this.keyTextBox.Name = StringResolver.ResolveString(937077923);
        this.keyTextBox.Size = new System.Drawing.Size(151, 20);
        this.keyTextBox.TabIndex = 1;
        this.keyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyTextBox_KeyDown);
        this.keyTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.keyTextBox_PreviewKeyDown);
        // 
        // keyLabel
        // 
        this.keyLabel.AutoSize = true;
        this.keyLabel.Location = new System.Drawing.Point(12, 45);
        this.keyLabel.Name = StringResolver.ResolveString(937068764);
        this.keyLabel.Size = new System.Drawing.Size(44, 13);
        this.keyLabel.TabIndex = 0;
        this.keyLabel.Text = StringResolver.ResolveString(937077971);
        // 
        // hotkeyComponent
        // 
        this.hotkeyComponent.SetKey(System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
        this.hotkeyComponent.SetModifiers(global::ModifierKeys.None);
        this.hotkeyComponent.AddHotkeyPressed(new System.EventHandler(this.hotkeyComponent_HotkeyPressed));
        // 
        // secondHotkeyComponent
        // 
        this.secondHotkeyComponent.SetKey(System.Windows.Forms.Keys.None);
        this.secondHotkeyComponent.SetModifiers(global::ModifierKeys.None);
        // 
        // altCheckBox
        // 
        this.altCheckBox.AutoSize = true;
        this.altCheckBox.Location = new System.Drawing.Point(15, 89);
        this.altCheckBox.Name = StringResolver.ResolveString(937077953);
        this.altCheckBox.Size = new System.Drawing.Size(38, 17);
        this.altCheckBox.TabIndex = 2;
        this.altCheckBox.Text = StringResolver.ResolveString(937070662);
        this.altCheckBox.UseVisualStyleBackColor = true;
        // 
        // controlCheckBox
        // 
        this.controlCheckBox.AutoSize = true;
        this.controlCheckBox.Location = new System.Drawing.Point(15, 112);
        this.controlCheckBox.Name = StringResolver.ResolveString(937077966);
        this.controlCheckBox.Size = new System.Drawing.Size(41, 17);
        this.controlCheckBox.TabIndex = 3;
        this.controlCheckBox.Text = StringResolver.ResolveString(937070688);
        this.controlCheckBox.UseVisualStyleBackColor = true;
        // 
        // shiftCheckBox
        // 
        this.shiftCheckBox.AutoSize = true;
        this.shiftCheckBox.Location = new System.Drawing.Point(15, 135);
        this.shiftCheckBox.Name = StringResolver.ResolveString(937078012);
        this.shiftCheckBox.Size = new System.Drawing.Size(47, 17);
        this.shiftCheckBox.TabIndex = 4;
        this.shiftCheckBox.Text = StringResolver.ResolveString(937070745);
        this.shiftCheckBox.UseVisualStyleBackColor = true;
        // 
        // winCheckBox
        // 
        this.winCheckBox.AutoSize = true;
        this.winCheckBox.Location = new System.Drawing.Point(15, 158);
        this.winCheckBox.Name = StringResolver.ResolveString(937077995);
        this.winCheckBox.Size = new System.Drawing.Size(45, 17);
        this.winCheckBox.TabIndex = 5;
        this.winCheckBox.Text = StringResolver.ResolveString(937070769);
        this.winCheckBox.UseVisualStyleBackColor = true;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(145, 189);
        this.cancelButton.Name = StringResolver.ResolveString(937073005);
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 7;
        this.cancelButton.Text = StringResolver.ResolveString(937073053);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.Location = new System.Drawing.Point(12, 9);
        this.descriptionLabel.Name = StringResolver.ResolveString(937069677);
        this.descriptionLabel.Size = new System.Drawing.Size(210, 36);
        this.descriptionLabel.TabIndex = 8;
        this.descriptionLabel.Text = StringResolver.ResolveString(937078552);
        // 
        // HotkeySettingsForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(232, 224);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.winCheckBox);
        this.Controls.Add(this.shiftCheckBox);
        this.Controls.Add(this.controlCheckBox);
        this.Controls.Add(this.altCheckBox);
        this.Controls.Add(this.keyLabel);
        this.Controls.Add(this.keyTextBox);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.HelpButton = true;
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringResolver.ResolveString(937072552));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResolver.ResolveString(937070847);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResolver.ResolveString(937078620);
        this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.HotkeySettingsForm_HelpButtonClicked);
        this.Load += new System.EventHandler(this.HotkeySettingsForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
