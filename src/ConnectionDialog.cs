/*
 * Edits a ClientProfile in a form: setting CurrentSettings copies the profile into the panel and
 * text boxes, and OK builds a fresh profile from those controls, stores it in CurrentSettings and
 * sets Cancelled to false before closing. Cancel, Escape or closing the window any other way
 * leaves the stored profile untouched and Cancelled true, so callers should check Cancelled before
 * reading CurrentSettings.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Edits a client profile: the SQL Server connection through a DatabaseSourcePanel, then the
/// client folder, the client kind, the server address and the company. Cancelled stays true unless
/// the dialog is closed with OK.
/// </summary>
public sealed class ConnectionDialog : Form
{
    // Fields
    private ClientProfile currentSettings;
    /// <summary>
    /// Only okButton_Click sets this to false; every other way of closing keeps it true.
    /// </summary>
    private bool cancelled = true;
    private DatabaseSourcePanel databaseSource;
    private Label clientFolderLabel;
    private TextBox clientFolderTextBox;
    private Label clientKindLabel;
    private ComboBox clientKindComboBox;
    private Label serverAddressLabel;
    private TextBox serverAddressTextBox;
    private Label companyLabel;
    private TextBox companyTextBox;
    private Button okButton;
    private Button cancelButton;

    // Methods
    public ConnectionDialog()
    {
        this.InitializeComponent();
        // These lines run after InitializeComponent because the combo box is created there; index
        // 0 makes RTC the default for a new profile or a null one.
        this.clientKindComboBox.Items.Add(ClientProfile.ClientKind.RTC);
        this.clientKindComboBox.Items.Add(ClientProfile.ClientKind.Classic);
        this.clientKindComboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Setting a profile shows it in the controls; after OK the getter returns the edited profile.
    /// </summary>
    public ClientProfile CurrentSettings
    {
        get
        {
            return this.currentSettings;
        }
        set
        {
            this.currentSettings = value;
            this.LoadSettings();
        }
    }

    public bool Cancelled
    {
        get
        {
            return this.cancelled;
        }
    }

    private void LoadSettings()
    {
        // A null profile leaves the controls as they are, including the RTC default.
        if (this.currentSettings == null)
        {
            return;
        }
        this.databaseSource.SetServerName(this.currentSettings.GetServerName());
        this.databaseSource.SetDatabaseName(this.currentSettings.GetDatabaseName());
        this.databaseSource.SetAuthMode(this.currentSettings.GetAuthMode());
        this.databaseSource.SetUserName(this.currentSettings.GetUserName());
        this.databaseSource.SetPassword(this.currentSettings.GetPassword());
        this.clientFolderTextBox.Text = this.currentSettings.GetClientFolder();
        this.clientKindComboBox.SelectedItem = this.currentSettings.GetKind();
        this.serverAddressTextBox.Text = this.currentSettings.GetServerAddress();
        this.companyTextBox.Text = this.currentSettings.GetCompany();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        // A new object is built rather than the assigned one edited, so the profile the caller
        // passed in stays unchanged.
        ClientProfile profile = new ClientProfile();
        profile.SetServerName(this.databaseSource.ServerName());
        profile.SetDatabaseName(this.databaseSource.DatabaseName());
        profile.SetAuthMode(this.databaseSource.GetAuthMode());
        profile.SetUserName(this.databaseSource.UserName());
        profile.SetPassword(this.databaseSource.Password());
        profile.SetClientFolder(this.clientFolderTextBox.Text);
        // The unboxing cast needs the list to hold only ClientKind values and an item to be
        // selected, which the constructor ensures.
        profile.SetKind((ClientProfile.ClientKind)this.clientKindComboBox.SelectedItem);
        profile.SetServerAddress(this.serverAddressTextBox.Text);
        profile.SetCompany(this.companyTextBox.Text);
        this.currentSettings = profile;
        // This is set before Close, so Cancelled already reads false when the caller resumes.
        this.cancelled = false;
        this.Close();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void InitializeComponent()
    {
        this.databaseSource = new DatabaseSourcePanel();
        this.clientFolderLabel = new Label();
        this.clientFolderTextBox = new TextBox();
        this.clientKindLabel = new Label();
        this.clientKindComboBox = new ComboBox();
        this.serverAddressLabel = new Label();
        this.serverAddressTextBox = new TextBox();
        this.companyLabel = new Label();
        this.companyTextBox = new TextBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();

        this.databaseSource.Location = new System.Drawing.Point(12, 12);
        this.databaseSource.Name = "databaseSource";
        this.databaseSource.Size = new System.Drawing.Size(271, 220);
        this.databaseSource.TabIndex = 0;

        this.clientFolderLabel.AutoSize = true;
        this.clientFolderLabel.Location = new System.Drawing.Point(15, 238);
        this.clientFolderLabel.Name = "clientFolderLabel";
        this.clientFolderLabel.Text = "Client folder:";

        this.clientFolderTextBox.Location = new System.Drawing.Point(18, 254);
        this.clientFolderTextBox.Name = "clientFolderTextBox";
        this.clientFolderTextBox.Size = new System.Drawing.Size(262, 20);
        this.clientFolderTextBox.TabIndex = 1;

        this.clientKindLabel.AutoSize = true;
        this.clientKindLabel.Location = new System.Drawing.Point(15, 280);
        this.clientKindLabel.Name = "clientKindLabel";
        this.clientKindLabel.Text = "Client type:";

        this.clientKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.clientKindComboBox.Location = new System.Drawing.Point(18, 296);
        this.clientKindComboBox.Name = "clientKindComboBox";
        this.clientKindComboBox.Size = new System.Drawing.Size(262, 21);
        this.clientKindComboBox.TabIndex = 2;

        this.serverAddressLabel.AutoSize = true;
        this.serverAddressLabel.Location = new System.Drawing.Point(15, 322);
        this.serverAddressLabel.Name = "serverAddressLabel";
        this.serverAddressLabel.Text = "Server address:";

        this.serverAddressTextBox.Location = new System.Drawing.Point(18, 338);
        this.serverAddressTextBox.Name = "serverAddressTextBox";
        this.serverAddressTextBox.Size = new System.Drawing.Size(262, 20);
        this.serverAddressTextBox.TabIndex = 3;

        this.companyLabel.AutoSize = true;
        this.companyLabel.Location = new System.Drawing.Point(15, 364);
        this.companyLabel.Name = "companyLabel";
        this.companyLabel.Text = "Company:";

        this.companyTextBox.Location = new System.Drawing.Point(18, 380);
        this.companyTextBox.Name = "companyTextBox";
        this.companyTextBox.Size = new System.Drawing.Size(262, 20);
        this.companyTextBox.TabIndex = 4;

        this.okButton.Location = new System.Drawing.Point(124, 414);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 5;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.okButton_Click);

        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(205, 414);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 6;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.cancelButton_Click);

        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(295, 449);
        this.Controls.Add(this.databaseSource);
        this.Controls.Add(this.clientFolderLabel);
        this.Controls.Add(this.clientFolderTextBox);
        this.Controls.Add(this.clientKindLabel);
        this.Controls.Add(this.clientKindComboBox);
        this.Controls.Add(this.serverAddressLabel);
        this.Controls.Add(this.serverAddressTextBox);
        this.Controls.Add(this.companyLabel);
        this.Controls.Add(this.companyTextBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ConnectionDialog";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Connection";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
