partial class DatabaseSourcePanel {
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
        this.label3 = new System.Windows.Forms.Label();
        this.cmbDatabases = new System.Windows.Forms.ComboBox();
        this.txtPassword = new System.Windows.Forms.TextBox();
        this.lblPassword = new System.Windows.Forms.Label();
        this.txtUserName = new System.Windows.Forms.TextBox();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.cmbServerAuthentication = new System.Windows.Forms.ComboBox();
        this.label9 = new System.Windows.Forms.Label();
        this.cmbServer = new System.Windows.Forms.ComboBox();
        this.SuspendLayout();
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(3, 174);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(85, 13);
        this.label3.TabIndex = 20;
        this.label3.Text = "Database:";
        // 
        // cmbDatabases
        // 
        this.cmbDatabases.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbDatabases.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbDatabases.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbDatabases.FormattingEnabled = true;
        this.cmbDatabases.Location = new System.Drawing.Point(6, 190);
        this.cmbDatabases.Name = "cmbDatabases";
        this.cmbDatabases.Size = new System.Drawing.Size(262, 21);
        this.cmbDatabases.TabIndex = 21;
        this.cmbDatabases.DropDown += new System.EventHandler(this.cmbDatabases_DropDown);
        this.cmbDatabases.SelectedIndexChanged += new System.EventHandler(this.cmbDatabases_SelectedIndexChanged);
        this.cmbDatabases.SelectionChangeCommitted += new System.EventHandler(this.cmbDatabases_SelectionChangeCommitted);
        // 
        // txtPassword
        // 
        this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtPassword.Location = new System.Drawing.Point(40, 142);
        this.txtPassword.Name = "txtPassword";
        this.txtPassword.PasswordChar = '*';
        this.txtPassword.Size = new System.Drawing.Size(228, 20);
        this.txtPassword.TabIndex = 19;
        // 
        // lblPassword
        // 
        this.lblPassword.AutoSize = true;
        this.lblPassword.Location = new System.Drawing.Point(37, 126);
        this.lblPassword.Name = "lblPassword";
        this.lblPassword.Size = new System.Drawing.Size(56, 13);
        this.lblPassword.TabIndex = 18;
        this.lblPassword.Text = "Password:";
        // 
        // txtUserName
        // 
        this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtUserName.Location = new System.Drawing.Point(40, 103);
        this.txtUserName.Name = "txtUserName";
        this.txtUserName.Size = new System.Drawing.Size(228, 20);
        this.txtUserName.TabIndex = 17;
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(37, 87);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(61, 13);
        this.label7.TabIndex = 16;
        this.label7.Text = "Username:";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(3, 40);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(78, 13);
        this.label8.TabIndex = 14;
        this.label8.Text = "Authentication:";
        // 
        // cmbServerAuthentication
        // 
        this.cmbServerAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbServerAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbServerAuthentication.FormattingEnabled = true;
        this.cmbServerAuthentication.Location = new System.Drawing.Point(6, 56);
        this.cmbServerAuthentication.Name = "cmbServerAuthentication";
        this.cmbServerAuthentication.Size = new System.Drawing.Size(262, 21);
        this.cmbServerAuthentication.TabIndex = 15;
        this.cmbServerAuthentication.SelectedIndexChanged += new System.EventHandler(this.cmbServerAuthentication_SelectedIndexChanged);
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(3, 0);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(70, 13);
        this.label9.TabIndex = 12;
        this.label9.Text = "Server:";
        // 
        // cmbServer
        // 
        this.cmbServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbServer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbServer.FormattingEnabled = true;
        this.cmbServer.Location = new System.Drawing.Point(6, 16);
        this.cmbServer.Name = "cmbServer";
        this.cmbServer.Size = new System.Drawing.Size(262, 21);
        this.cmbServer.TabIndex = 13;
        this.cmbServer.DropDown += new System.EventHandler(this.cmbServer_DropDown);
        this.cmbServer.SelectedIndexChanged += new System.EventHandler(this.cmbServer_SelectedIndexChanged);
        // 
        // DatabaseSourcePanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.Controls.Add(this.label3);
        this.Controls.Add(this.cmbDatabases);
        this.Controls.Add(this.txtPassword);
        this.Controls.Add(this.lblPassword);
        this.Controls.Add(this.txtUserName);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.cmbServerAuthentication);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.cmbServer);
        this.Name = "DatabaseSourcePanel";
        this.Size = new System.Drawing.Size(271, 220);
        this.Load += new System.EventHandler(this.DatabaseSourcePanel_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox cmbDatabases;
    private System.Windows.Forms.TextBox txtPassword;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.TextBox txtUserName;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.ComboBox cmbServerAuthentication;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ComboBox cmbServer;
}
