/*
 * Lets the user pick one of three provider kinds in cmbProvider and shows the one matching editor
 * panel (file picker, role selection or database source), each of which is an IEntryHandler. The
 * selected kind decides which panel is visible, which handler supplies or receives values, and
 * which provider is built. BuildSettings copies the active handler's values into an
 * OperationResult and lifts three of them into Title, Summary and Code. LoadSettings works the
 * other way, selecting the kind first so the values reach the right handler. The test button
 * validates the active handler before it builds a provider and tries a connection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

public sealed partial class ConnectionSettingsPage : UserControl {

    public ConnectionSettingsPage() {
        InitializeComponent();
        // Clears whatever items the designer left, so only the three ProviderItem entries below
        // exist.
        cmbProvider.Items.Clear();
        cmbProvider.DisplayMember = StringResolver.ResolveString( 937069432 );
        cmbProvider.ValueMember = StringResolver.ResolveString( 937069411 );
        cmbProvider.Items.Add( new ProviderItem( OperationStatus.Odbc, StringResolver.ResolveString( 937069421 ) ) );
        cmbProvider.Items.Add( new ProviderItem( OperationStatus.OleDb, StringResolver.ResolveString( 937069448 ) ) );
        cmbProvider.Items.Add( new ProviderItem( OperationStatus.Sql, StringResolver.ResolveString( 937069503 ) ) );
        // Setting index 0 raises SelectedIndexChanged, which calls UpdateVisibility. SelectedKind
        // needs a selection to exist, because calling Kind on a null SelectedItem would throw.
        cmbProvider.SelectedIndex = 0;
    }

    public OperationStatus SelectedKind() {
        return ((ProviderItem)cmbProvider.SelectedItem).Kind();
    }

    private void ConnectionSettingsPage_Load( object sender, EventArgs e ) {
        UpdateVisibility();
    }

    /// <summary>
    /// Only one of the three panels stays visible. All three are docked to fill the same area of
    /// grpSettings, so two visible panels would overlap.
    /// </summary>
    private void UpdateVisibility() {
        bool fileVisible = false;
        bool roleVisible = false;
        bool databaseVisible = false;
        switch (SelectedKind()) {
            case OperationStatus.OleDb:
                fileVisible = true;
                break;
            case OperationStatus.Sql:
                roleVisible = true;
                break;
            case OperationStatus.Odbc:
                databaseVisible = true;
                break;
            default:
                throw new Exception( StringResolver.ResolveString( 937069483 ) );
        }
        filePicker.Visible = fileVisible;
        roleSelection.Visible = roleVisible;
        databaseSource.Visible = databaseVisible;
    }

    /// <summary>
    /// Must use the same mapping as UpdateVisibility, so that the handler being read or written is
    /// the one the user sees.
    /// </summary>
    private IEntryHandler CurrentHandler() {
        switch (SelectedKind()) {
            case OperationStatus.OleDb:
                return filePicker;
            case OperationStatus.Sql:
                return roleSelection;
            case OperationStatus.Odbc:
                return databaseSource;
            default:
                throw new Exception( StringResolver.ResolveString( 937069483 ) );
        }
    }

    public DatabaseProvider CreateSelectedProvider() {
        OperationStatus kind = SelectedKind();
        DatabaseProvider provider;
        switch (kind) {
            case OperationStatus.OleDb:
                provider = new OleDbProvider();
                break;
            case OperationStatus.Sql:
                provider = new SqlProvider();
                break;
            case OperationStatus.Odbc:
                provider = new OdbcProvider();
                break;
            default:
                throw new Exception( StringResolver.ResolveString( 937069483 ) );
        }
        // The values come from BuildSettings, so they belong to the handler for the same selected
        // kind.
        provider.SetValues( BuildSettings().Values );
        return provider;
    }

    public OperationResult BuildSettings() {
        var settings = new OperationResult();
        // Title, Summary and Code are set only when their key is present. Otherwise they keep the
        // defaults of the new OperationResult.
        settings.Values = CurrentHandler().Values;
        if (settings.Values.ContainsKey( StringResolver.ResolveString( 937066645 ) )) {
            settings.Title = settings.Values[ StringResolver.ResolveString( 937066645 ) ];
        }
        if (settings.Values.ContainsKey( StringResolver.ResolveString( 937069555 ) )) {
            settings.Summary = settings.Values[ StringResolver.ResolveString( 937069555 ) ];
        }
        if (settings.Values.ContainsKey( StringResolver.ResolveString( 937069536 ) )) {
            settings.Code = settings.Values[ StringResolver.ResolveString( 937069536 ) ];
        }
        // Kind is taken from the handler, not from the combo box. DatabaseSourcePanel, for
        // example, returns Odbc, which matches its Odbc mapping in CurrentHandler.
        settings.Kind = CurrentHandler().Kind;
        return settings;
    }

    public void LoadSettings( OperationResult settings ) {
        // If no item matches settings.Kind, the selection stays as it was and the values go to
        // whichever handler is current.
        foreach (ProviderItem item in cmbProvider.Items) {
            if (item.Kind() == settings.Kind) {
                cmbProvider.SelectedItem = item;
                break;
            }
        }
        // Runs after the selection has changed, so CurrentHandler resolves to the panel for
        // settings.Kind.
        CurrentHandler().Values = settings.Values;
    }

    private void cmbProvider_SelectedIndexChanged( object sender, EventArgs e ) {
        UpdateVisibility();
    }

    private void grpSettings_Enter( object sender, EventArgs e ) {
    }

    private void btnTest_Click( object sender, EventArgs e ) {
        var errors = new List<string>();
        // The handler fills errors, and each entry becomes one line of the warning, prefixed by a
        // fixed resolved string.
        if (!CurrentHandler().TryValidate( ref errors )) {
            var message = new StringBuilder();
            foreach (string error in errors) {
                message.AppendLine( StringResolver.ResolveString( 937069548 ) + error );
            }
            MessageBox.Show( message.ToString(), StringResolver.ResolveString( 937069079 ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            return;
        }
        TestConnection();
    }

    private void TestConnection() {
        string error = string.Empty;
        DatabaseProvider provider = CreateSelectedProvider();
        // error is passed by ref so the provider can fill it on failure. It is then formatted into
        // the warning message.
        if (provider.TestConnection( ref error )) {
            MessageBox.Show( StringResolver.ResolveString( 937069070 ), StringResolver.ResolveString( 937069139 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            return;
        }
        MessageBox.Show( string.Format( StringResolver.ResolveString( 937069129 ), error ), StringResolver.ResolveString( 937069139 ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
    }

    private void databaseSource_Load( object sender, EventArgs e ) {
    }

    public sealed partial class ProviderItem {
        private OperationStatus m_Kind;
        private string m_Text;

        public ProviderItem( OperationStatus kind, string text ) {
            SetKind( kind );
            SetText( text );
        }

        public OperationStatus Kind() {
            return m_Kind;
        }

        public void SetKind( OperationStatus kind ) {
            m_Kind = kind;
        }

        public string Text() {
            return m_Text;
        }

        public void SetText( string text ) {
            m_Text = text;
        }

        /// <summary>
        /// Returns the item's text, which the combo box can use as the display string for the
        /// entry.
        /// </summary>
        public override string ToString() {
            return Text();
        }
    }
}
