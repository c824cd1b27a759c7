partial class ConnectionSettingsPage {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.cmbProvider = new System.Windows.Forms.ComboBox();
        this.lblProvider = new System.Windows.Forms.Label();
        this.grpSettings = new System.Windows.Forms.GroupBox();
        this.btnTest = new System.Windows.Forms.Button();
        this.databaseSource = new DatabaseSourcePanel();
        this.filePicker = new FilePickerControl();
        this.roleSelection = new RoleSelectionControl();
        this.grpSettings.SuspendLayout();
        this.SuspendLayout();
        // 
        // cmbProvider
        // 
        this.cmbProvider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbProvider.FormattingEnabled = true;
        this.cmbProvider.Location = new System.Drawing.Point(6, 16);
        this.cmbProvider.Name = StringResolver.ResolveString(937069161);
        this.cmbProvider.Size = new System.Drawing.Size(381, 21);
        this.cmbProvider.TabIndex = 0;
        this.cmbProvider.SelectedIndexChanged += new System.EventHandler(this.cmbProvider_SelectedIndexChanged);
        // 
        // lblProvider
        // 
        this.lblProvider.AutoSize = true;
        this.lblProvider.Location = new System.Drawing.Point(3, 0);
        this.lblProvider.Name = StringResolver.ResolveString(937068764);
        this.lblProvider.Size = new System.Drawing.Size(91, 13);
        this.lblProvider.TabIndex = 1;
        this.lblProvider.Text = StringResolver.ResolveString(937069214);
        // 
        // grpSettings
        // 
        this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.grpSettings.Controls.Add(this.databaseSource);
        this.grpSettings.Controls.Add(this.filePicker);
        this.grpSettings.Controls.Add(this.roleSelection);
        this.grpSettings.Location = new System.Drawing.Point(6, 43);
        this.grpSettings.Name = StringResolver.ResolveString(937069237);
        this.grpSettings.Padding = new System.Windows.Forms.Padding(8);
        this.grpSettings.Size = new System.Drawing.Size(381, 242);
        this.grpSettings.TabIndex = 2;
        this.grpSettings.TabStop = false;
        this.grpSettings.Text = StringResolver.ResolveString(937069221);
        this.grpSettings.Enter += new System.EventHandler(this.grpSettings_Enter);
        // 
        // btnTest
        // 
        this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnTest.Location = new System.Drawing.Point(258, 291);
        this.btnTest.Name = StringResolver.ResolveString(937069267);
        this.btnTest.Size = new System.Drawing.Size(129, 23);
        this.btnTest.TabIndex = 3;
        this.btnTest.Text = StringResolver.ResolveString(937069249);
        this.btnTest.UseVisualStyleBackColor = true;
        this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
        // 
        // databaseSource
        // 
        this.databaseSource.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
        this.databaseSource.CausesValidation = false;
        this.databaseSource.Dock = System.Windows.Forms.DockStyle.Fill;
        this.databaseSource.Location = new System.Drawing.Point(8, 21);
        this.databaseSource.Name = StringResolver.ResolveString(937069303);
        this.databaseSource.Size = new System.Drawing.Size(365, 213);
        this.databaseSource.TabIndex = 5;
        this.databaseSource.Load += new System.EventHandler(this.databaseSource_Load);
        // 
        // filePicker
        // 
        this.filePicker.Dock = System.Windows.Forms.DockStyle.Fill;
        this.filePicker.Location = new System.Drawing.Point(8, 21);
        this.filePicker.Name = StringResolver.ResolveString(937069842);
        this.filePicker.Size = new System.Drawing.Size(365, 213);
        this.filePicker.TabIndex = 3;
        // 
        // roleSelection
        // 
        this.roleSelection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.roleSelection.Location = new System.Drawing.Point(8, 21);
        this.roleSelection.Name = StringResolver.ResolveString(937069872);
        this.roleSelection.Size = new System.Drawing.Size(365, 213);
        this.roleSelection.TabIndex = 4;
        // 
        // ConnectionSettingsPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.btnTest);
        this.Controls.Add(this.grpSettings);
        this.Controls.Add(this.lblProvider);
        this.Controls.Add(this.cmbProvider);
        this.Name = StringResolver.ResolveString(937069869);
        this.Size = new System.Drawing.Size(390, 346);
        this.Load += new System.EventHandler(this.ConnectionSettingsPage_Load);
        this.grpSettings.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ComboBox cmbProvider;
    private System.Windows.Forms.Label lblProvider;
    private System.Windows.Forms.GroupBox grpSettings;
    private RoleSelectionControl roleSelection;
    private FilePickerControl filePicker;
    private DatabaseSourcePanel databaseSource;
    private System.Windows.Forms.Button btnTest;
}
