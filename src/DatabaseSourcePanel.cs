/*
 * Edits the values of an ODBC-kind source: server name, authentication mode, user name, password
 * and database name, which Values exposes together as a ValueMap. Server names are found lazily.
 * The first drop-down runs a registry-only search and appends a search entry; picking that entry
 * runs a wider search that includes the network and puts the other search entry at the end.
 * Database names are fetched on each drop-down by opening a connection with the current values and
 * listing what the provider reports. TryValidate requires a user name only under the second
 * authentication choice, and it always requires a database name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class DatabaseSourcePanel : UserControl, IEntryHandler {
    /// <summary>
    /// Null until the first server search. cmbServer_DropDown uses that to search only once, while
    /// picking a search entry searches again.
    /// </summary>
    private SqlServerLocator.DataSourceList m_Servers;
    /// <summary>
    /// Filled by LoadDatabases and read by SetDatabases to bring cmbDatabases up to date.
    /// </summary>
    List<string> m_Databases;


    /// <summary>
    /// GetAuthMode and SetAuthMode map Windows to the first entry of cmbServerAuthentication and
    /// Server to the second.
    /// </summary>
    public enum AuthMode {
        Windows = 0,
        Server = 1
    }

    public DatabaseSourcePanel() {
        InitializeComponent();


        cmbServerAuthentication.Items.Add( StringResolver.ResolveString( 937070539 ) );
        cmbServerAuthentication.Items.Add( StringResolver.ResolveString( 937070568 ) );
        // Setting index 0 raises SelectedIndexChanged, which disables the user name and password
        // boxes.
        cmbServerAuthentication.SelectedIndex = 0;

    }

    private void cmbServerAuthentication_SelectedIndexChanged( object sender, EventArgs e ) {
        // Only index 0 disables the credentials. Any other index enables them, and so does no
        // selection (-1).
        bool enabled = cmbServerAuthentication.SelectedIndex != 0;
        txtUserName.Enabled = enabled;
        txtPassword.Enabled = enabled;
    }

    private SqlServerLocator.DataSourceList FindServers( bool showOnlyReachableServers ) {
        var currValue = cmbServer.Text;
        // A picked search entry is no server name; restoring it would select that entry again.
        if (currValue == StringResolver.ResolveString( 937070125 ) || currValue == StringResolver.ResolveString( 937070144 )) {
            currValue = string.Empty;
        }
        // Disables the box and shows placeholder text while the search runs. DoEvents lets the
        // control repaint before the blocking LocateSqlSources call.
        cmbServer.Enabled = false;
        cmbServer.Text    = StringResolver.ResolveString( 937070093 );
        this.UseWaitCursor = true;
        Application.DoEvents();

        // With true, only registry instances are listed. With false, network sources from
        // SqlDataSourceEnumerator are added, which can take noticeably longer.
        var retval = SqlServerLocator.LocateSqlSources( showOnlyReachableServers );

        cmbServer.Enabled     = true;
        // Restores what the user had typed, because the placeholder text replaced it during the
        // lookup; a picked search entry leaves the text empty.
        cmbServer.Text        = currValue;
        this.UseWaitCursor    = false;
        Application.DoEvents();

        return retval;
    }

    private void cmbServer_DropDown( object sender, EventArgs e ) {
        // Only the first drop-down searches. Later drop-downs reuse the list, even if servers have
        // appeared or gone since.
        if (m_Servers == null) {
            m_Servers = FindServers( true );
            AddFindMoreEntryInCmbServer( true );
        }
    }

    public OperationStatus Kind {
        get {
            return OperationStatus.Odbc;
        }
    }

    public string ServerName() {
        return cmbServer.Text;
    }

    public void SetServerName( string value ) {
        cmbServer.Text = value;
    }

    public AuthMode GetAuthMode() {
        // Any text other than the first entry's counts as Server.
        return cmbServerAuthentication.Text == StringResolver.ResolveString( 937070539 ) ? AuthMode.Windows : AuthMode.Server;
    }

    public void SetAuthMode( AuthMode value ) {
        cmbServerAuthentication.Text = (value == AuthMode.Windows ? StringResolver.ResolveString( 937070539 ) : StringResolver.ResolveString( 937070568 ) );
    }

    public string UserName() {
        return txtUserName.Text;
    }

    public void SetUserName( string value ) {
        txtUserName.Text = value;
    }

    public string Password() {
        return txtPassword.Text;
    }

    public void SetPassword( string value ) {
        txtPassword.Text = value;
    }

    public string DatabaseName() {
        return cmbDatabases.Text;
    }

    public void SetDatabaseName( string value ) {
        cmbDatabases.Text = value;
    }

    public ValueMap Values {
        get {
            var retval = new ValueMap();
            retval.Add( StringResolver.ResolveString( 937066563 ), cmbServer.Text );
            // Builds a new map on each read, so changing the returned map does not change the
            // controls. The auth key holds one of two stored codes rather than the combo text, and
            // the setter maps those codes back to entries.
            retval.Add( StringResolver.ResolveString( 937067983 ), cmbServerAuthentication.Text == StringResolver.ResolveString( 937070539 ) ? StringResolver.ResolveString( 937068008 ) : StringResolver.ResolveString( 937070112 ) ); 
            retval.Add( StringResolver.ResolveString( 937066619 ), txtUserName.Text );
            retval.Add( StringResolver.ResolveString( 937066598 ), txtPassword.Text );
            retval.Add( StringResolver.ResolveString( 937066645 ), cmbDatabases.Text );
            return retval;
        }
        // A key missing from the map leaves its control empty rather than unchanged.
        set {
            string server = string.Empty;
            string auth = string.Empty;
            string username = string.Empty;
            string password = string.Empty;
            string dbname = string.Empty;

            if ( value.ContainsKey( StringResolver.ResolveString( 937066563 ) ) ) {
                server = value[ StringResolver.ResolveString( 937066563 ) ];
            }
            if ( value.ContainsKey( StringResolver.ResolveString( 937067983 ) ) ) {
                // A stored auth code equal to the first code selects the first entry, and any
                // other code selects the second.
                auth = value[ StringResolver.ResolveString( 937067983 ) ] == StringResolver.ResolveString( 937068008 ) ? StringResolver.ResolveString( 937070539 ) : StringResolver.ResolveString( 937070568 );
            }
            if ( value.ContainsKey( StringResolver.ResolveString( 937066619 ) ) ) {
                username = value[ StringResolver.ResolveString( 937066619 ) ];
            }
            if ( value.ContainsKey( StringResolver.ResolveString( 937066598 ) ) ) {
                password = value[ StringResolver.ResolveString( 937066598 ) ];
            }
            if ( value.ContainsKey( StringResolver.ResolveString( 937066645 ) ) ) {
                dbname = value[ StringResolver.ResolveString( 937066645 ) ];
            }
            cmbServer.Text = server;
            cmbServerAuthentication.Text = auth;
            txtUserName.Text = username;
            txtPassword.Text = password;
            cmbDatabases.Text = dbname;
        }
    }

    /// <summary>
    /// Ignores every selection except the two search entries. Either one runs the wider search, and
    /// the entry at the end becomes the wide-search entry.
    /// </summary>
    private void cmbServer_SelectedIndexChanged( object sender, EventArgs e ) {
        var currText = cmbServer.Text;
        if (currText != StringResolver.ResolveString( 937070125 ) && currText != StringResolver.ResolveString( 937070144 )) {
            return;
        }
        m_Servers = FindServers( false );
        AddFindMoreEntryInCmbServer( false );
    }

    private void AddFindMoreEntryInCmbServer( bool reachableOnly ) {
        // SyncComboItems drops every item that is not in the new name list, including the search
        // entry appended earlier. The new search entry is then appended at the end.
        SourceHelper.SyncComboItems( cmbServer, m_Servers.ToNameList() );
        if (reachableOnly) {
            cmbServer.Items.Add( StringResolver.ResolveString( 937070144 ) );
        } else {
            cmbServer.Items.Add( StringResolver.ResolveString( 937070125 ) );
        }
    }

    private void LoadDatabases() {
        var provider = new OdbcProvider();
        var properties = Values;
        // Sets the database entry of this fresh copy of the values to null, so the list does not
        // depend on the database currently typed.
        properties[ StringResolver.ResolveString( 937066645 ) ] = null;
        m_Databases = SourceHelper.LoadSourceNames( provider, properties );
    }

    /// <summary>
    /// The cursor is reset in finally even when loading throws. The exception still reaches the
    /// caller, which shows it in a message box, and the merge below is skipped. The merge follows
    /// the same steps as SourceHelper.SyncComboItems.
    /// </summary>
    private void SetDatabases() {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.UseWaitCursor = true;
            Application.DoEvents();

            LoadDatabases();
        } finally {
            this.UseWaitCursor = false;
            this.Cursor = this.DefaultCursor;
            Application.DoEvents();
        }
        var currItems = new List<string>();
        foreach (string item in cmbDatabases.Items) {
            currItems.Add( item );
        }
        foreach (string item in m_Databases) {
            if (currItems.Contains( item )) {
                currItems.Remove( item );
            } else {
                bool added = false;
                for (int i=0; i<cmbDatabases.Items.Count; i++) {
                    // Example: with items [a, c] and the new name b, Compare(a, b) is below zero
                    // so the loop continues, and Compare(c, b) is above zero so b is inserted at
                    // index 1, giving [a, b, c]. A name greater than every item is appended.
                    if (string.Compare( cmbDatabases.Items[i].ToString(), item ) > 0) {
                        cmbDatabases.Items.Insert( i, item );
                        added = true;
                        break;
                    } else {
                        continue;
                    }
                }
                if (!added) {
                    cmbDatabases.Items.Add( item );
                }
            }
        }
        // currItems now holds only the old items that are missing from the loaded list, and these
        // are removed.
        while (currItems.Count > 0) {
            cmbDatabases.Items.Remove( currItems[0] );
            currItems.RemoveAt( 0 );
        }
    }

    private void cmbDatabases_DropDown( object sender, EventArgs e ) {
        try {
            SetDatabases();
        } catch (Exception ex) {
            MessageBox.Show( ex.Message, StringResolver.ResolveString( 937069683 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
        }
    }

    private void cmbDatabases_SelectedIndexChanged( object sender, EventArgs e ) {
        try {
            var txt = cmbDatabases.Text;
            // Picking an entry with the same text as cmbServer's wide-search entry reloads the
            // list, as a drop-down does.
            if (txt != null && txt == StringResolver.ResolveString( 937070125 )) {
                this.SetDatabases();
            }
        } catch (Exception ex) {
            MessageBox.Show( ex.Message, StringResolver.ResolveString( 937069683 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
        }
    }

    /// <summary>
    /// errors must not be null. One name is appended for each failed check, and the result is false
    /// if any check fails. Whitespace counts as a missing user name, while the database name fails
    /// only when it is empty.
    /// </summary>
    public bool TryValidate( ref List<string> errors ) {
        var retval = true;
        if (cmbServerAuthentication.Text == StringResolver.ResolveString( 937070568 )) {
            if (string.IsNullOrWhiteSpace( txtUserName.Text )) {
                errors.Add( "Username" );
                retval = false;
            }
        }
        if (string.IsNullOrEmpty( cmbDatabases.Text )) {
            errors.Add( "Catalog" );
            retval = false;
        }
        return retval;
    }

    private void cmbDatabases_SelectionChangeCommitted( object sender, EventArgs e ) {

    }

    private void DatabaseSourcePanel_Load( object sender, EventArgs e ) {

    }
}
