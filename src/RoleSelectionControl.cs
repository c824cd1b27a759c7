/*
 * Entry control whose fields feed SqlProvider through a ValueMap. The Values getter reads the five
 * inputs into a new map, and the setter writes them back. Opening the database drop-down queries
 * the server for its database names, using the values typed so far. It refills the list when the
 * query succeeds and shows a message box when it fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Entry control for a server connection: server, port, user name, password and a database picked
/// from a list fetched from the server.
/// </summary>
public sealed class RoleSelectionControl : UserControl, IEntryHandler {
	/// <summary>
	/// Last database names fetched; set each time loading succeeds.
	/// </summary>
	private List<string> DatabaseNames;
	private System.ComponentModel.IContainer components;
	private Label IT_ServerLabel;
	private Label IT_PortLabel;
	private TextBox IT_Username;
	private Label IT_UsernameLabel;
	private TextBox IT_Password;
	private Label IT_PasswordLabel;
	private ComboBox IT_Database;
	private Label IT_DatabaseLabel;
	private ToolTip IT_ToolTip;
	private ComboBox IT_Server;
	private ComboBox IT_Port;
	public RoleSelectionControl() {
		InitializeComponent();
	}
	private void RoleSelectionControl_Load(object sender, EventArgs e) {}
	public string ServerName() {
		return IT_Server.Text;
	}
	public void ServerName(string Value) {
		IT_Server.Text = Value;
	}
	public string Port() {
		return IT_Port.Text;
	}
	public void Port(string Value) {
		IT_Port.Text = Value;
	}
	public string UserName() {
		return IT_Username.Text;
	}
	public void UserName(string Value) {
		IT_Username.Text = Value;
	}
	public string Password() {
		return IT_Password.Text;
	}
	public void Password(string Value) {
		IT_Password.Text = Value;
	}
	public string DatabaseName() {
		return IT_Database.Text;
	}
	public void DatabaseName(string Value) {
		IT_Database.Text = Value;
	}
	public ValueMap Values {
		get {
			ValueMap returnValue = new ValueMap();
			// Server and port are stored under FORMAT and LABEL, the keys
			// SqlProvider.GetConnectionString reads for them.
			returnValue["FORMAT"] = ServerName();
			returnValue["LABEL"] = Port();
			returnValue["USERNAME"] = UserName();
			returnValue["PASSWORD"] = Password();
			returnValue["DATABASE"] = DatabaseName();
			return returnValue;
		}
		set {
			string SERVER = string.Empty;
			string PORT = string.Empty;
			string USERNAME = string.Empty;
			string PASSWORD = string.Empty;
			string DATABASE = string.Empty;
			// A missing key becomes an empty string, so every field is overwritten, and cleared
			// where the map has no entry.
			if (value.ContainsKey("FORMAT"))
				SERVER = value["FORMAT"];
			if (value.ContainsKey("LABEL"))
				PORT = value["LABEL"];
			if (value.ContainsKey("USERNAME"))
				USERNAME = value["USERNAME"];
			if (value.ContainsKey("PASSWORD"))
				PASSWORD = value["PASSWORD"];
			if (value.ContainsKey("DATABASE"))
				DATABASE = value["DATABASE"];
			ServerName(SERVER);
			Port(PORT);
			UserName(USERNAME);
			Password(PASSWORD);
			DatabaseName(DATABASE);
		}
	}
	public OperationStatus Kind {
		get {
			return OperationStatus.FULL;
		}
	}
	/// <summary>
	/// Only server and database are required; user name and password may be empty.
	/// </summary>
	public bool TryValidate(ref List<string> ValidationErrors) {
		bool returnValue = true;
		if (string.IsNullOrEmpty(IT_Server.Text)) {
			ValidationErrors.Add(StringResolver.ResolveString(937069579));
			returnValue = false;
		}
		// Checked independently of the server, so an empty form yields two messages.
		if (string.IsNullOrEmpty(IT_Database.Text)) {
			ValidationErrors.Add(StringResolver.ResolveString(937069614));
			returnValue = false;
		}
		return returnValue;
	}
	private void LoadDatabaseNames() {
		SqlProvider provider = new SqlProvider();
		ValueMap settings = Values;
		// Values returns a new map, so this null touches no field; GetValue reads it as empty.
		settings["DATABASE"] = null;
		DatabaseNames = SourceHelper.LoadSourceNames(provider, settings);
	}
	private void RefreshDatabaseNames() {
		try {
			this.Cursor = Cursors.WaitCursor;
			this.UseWaitCursor = true;
			// Lets the wait cursor show before the blocking call.
			Application.DoEvents();
			LoadDatabaseNames();
		}
		finally {
			this.UseWaitCursor = false;
			this.Cursor = this.DefaultCursor;
			Application.DoEvents();
		}
		// Runs only when loading succeeded; an exception skips it and leaves the list as it was.
		SourceHelper.SyncComboItems(IT_Database, DatabaseNames);
	}
	private void HandleDbClick(object sender, EventArgs e) {
		try {
			RefreshDatabaseNames();
		}
		catch (Exception Ex) {
			// Failures from the query are shown here instead of escaping the drop-down event.
			MessageBox.Show(Ex.Message, "Source Load", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
	protected override void Dispose(bool disposing) {
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}
	/// <summary>
	/// The database drop-down is wired to HandleDbClick, so every opening of the list queries the
	/// server again.
	/// </summary>
	private void InitializeComponent() {
		components = new System.ComponentModel.Container();
		IT_ServerLabel = new Label();
		IT_PortLabel = new Label();
		IT_Username = new TextBox();
		IT_UsernameLabel = new Label();
		IT_Password = new TextBox();
		IT_PasswordLabel = new Label();
		IT_Database = new ComboBox();
		IT_DatabaseLabel = new Label();
		IT_ToolTip = new ToolTip(components);
		IT_Server = new ComboBox();
		IT_Port = new ComboBox();
		this.SuspendLayout();
		IT_ServerLabel.AutoSize = true;
		IT_ServerLabel.Location = new System.Drawing.Point(3, 0);
		IT_ServerLabel.Name = StringResolver.ResolveString(937068764);
		IT_ServerLabel.Size = new System.Drawing.Size(41, 13);
		IT_ServerLabel.TabIndex = 0;
		IT_ServerLabel.Text = StringResolver.ResolveString(937069695);
		IT_PortLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		IT_PortLabel.AutoSize = true;
		IT_PortLabel.Location = new System.Drawing.Point(160, 0);
		IT_PortLabel.Name = StringResolver.ResolveString(937069677);
		IT_PortLabel.Size = new System.Drawing.Size(29, 13);
		IT_PortLabel.TabIndex = 2;
		IT_PortLabel.Text = StringResolver.ResolveString(937069722);
		IT_Username.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		IT_Username.Location = new System.Drawing.Point(3, 55);
		IT_Username.Name = StringResolver.ResolveString(937069702);
		IT_Username.Size = new System.Drawing.Size(244, 20);
		IT_Username.TabIndex = 5;
		IT_ToolTip.SetToolTip(IT_Username, StringResolver.ResolveString(937069748));
		IT_UsernameLabel.AutoSize = true;
		IT_UsernameLabel.Location = new System.Drawing.Point(3, 39);
		IT_UsernameLabel.Name = StringResolver.ResolveString(937069788);
		IT_UsernameLabel.Size = new System.Drawing.Size(32, 13);
		IT_UsernameLabel.TabIndex = 4;
		IT_UsernameLabel.Text = StringResolver.ResolveString(937069769);
		IT_Password.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		IT_Password.Location = new System.Drawing.Point(3, 94);
		IT_Password.Name = StringResolver.ResolveString(937069813);
		IT_Password.PasswordChar = '*';
		IT_Password.Size = new System.Drawing.Size(244, 20);
		IT_Password.TabIndex = 7;
		IT_ToolTip.SetToolTip(IT_Password, StringResolver.ResolveString(937069799));
		IT_PasswordLabel.AutoSize = true;
		IT_PasswordLabel.Location = new System.Drawing.Point(3, 78);
		IT_PasswordLabel.Name = StringResolver.ResolveString(937070338);
		IT_PasswordLabel.Size = new System.Drawing.Size(56, 13);
		IT_PasswordLabel.TabIndex = 6;
		IT_PasswordLabel.Text = StringResolver.ResolveString(937070351);
		IT_Database.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		IT_Database.FormattingEnabled = true;
		IT_Database.Location = new System.Drawing.Point(3, 133);
		IT_Database.Name = StringResolver.ResolveString(937070399);
		IT_Database.Size = new System.Drawing.Size(244, 21);
		IT_Database.TabIndex = 9;
		IT_ToolTip.SetToolTip(IT_Database, StringResolver.ResolveString(937070416));
		IT_Database.DropDown += new EventHandler(HandleDbClick);
		IT_DatabaseLabel.AutoSize = true;
		IT_DatabaseLabel.Location = new System.Drawing.Point(3, 117);
		IT_DatabaseLabel.Name = StringResolver.ResolveString(937070458);
		IT_DatabaseLabel.Size = new System.Drawing.Size(56, 13);
		IT_DatabaseLabel.TabIndex = 8;
		IT_DatabaseLabel.Text = StringResolver.ResolveString(937070439);
		IT_Server.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		IT_Server.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		IT_Server.AutoCompleteSource = AutoCompleteSource.ListItems;
		IT_Server.FormattingEnabled = true;
		IT_Server.Items.AddRange(new object[] { StringResolver.ResolveString(937070487) });
		IT_Server.Location = new System.Drawing.Point(3, 16);
		IT_Server.Name = StringResolver.ResolveString(937070471);
		IT_Server.Size = new System.Drawing.Size(151, 21);
		IT_Server.TabIndex = 1;
		IT_Port.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		IT_Port.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		IT_Port.AutoCompleteSource = AutoCompleteSource.ListItems;
		IT_Port.FormattingEnabled = true;
		IT_Port.Items.AddRange(new object[] { StringResolver.ResolveString(937070518) });
		IT_Port.Location = new System.Drawing.Point(160, 16);
		IT_Port.Name = StringResolver.ResolveString(937070497);
		IT_Port.Size = new System.Drawing.Size(87, 21);
		IT_Port.TabIndex = 3;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(IT_Port);
		this.Controls.Add(IT_Server);
		this.Controls.Add(IT_DatabaseLabel);
		this.Controls.Add(IT_Database);
		this.Controls.Add(IT_Password);
		this.Controls.Add(IT_PasswordLabel);
		this.Controls.Add(IT_Username);
		this.Controls.Add(IT_UsernameLabel);
		this.Controls.Add(IT_PortLabel);
		this.Controls.Add(IT_ServerLabel);
		this.Name = StringResolver.ResolveString(937070510);
		this.Size = new System.Drawing.Size(250, 173);
		this.Load += new EventHandler(RoleSelectionControl_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
