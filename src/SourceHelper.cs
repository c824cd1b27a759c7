/*
 * Two static helpers used by the server and database pickers. One opens a connection from provider
 * values and returns the addresses of the entries the provider reports; the other merges a name
 * list into a combo box in place.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

public sealed class SourceHelper {

    /// <summary>
    /// Opens a connection with the given properties and closes it again, also when LoadServers
    /// throws.
    /// </summary>
    public static List<string> LoadSourceNames( DatabaseProvider provider, ValueMap properties ) {
        var retval = new List<string>();
        provider.SetValues( properties );
        DbConnection connection = provider.CreateConnection();
        connection.Open();
        ServerMap servers;
        try {
            servers = provider.LoadServers( connection );
        } finally {
            connection.Close();
        }

        // Names are returned in the order in which the map enumerates its values.
        foreach (ServerResource server in servers.Values) {
            retval.Add( server.Address() );
        }

        return retval;
    }

    /// <summary>
    /// Keeps items already present and inserts each new name before the first item that compares
    /// greater, appending it when none does. It then removes old items that are not in the list.
    /// Items must be strings or the cast throws, and the box stays sorted only if it was sorted to
    /// begin with.
    /// </summary>
    public static void SyncComboItems( System.Windows.Forms.ComboBox destination, List<string> databases ) {
        var currDatabases = new List<string>();

        foreach (var db in destination.Items) {
            currDatabases.Add( (string)db );
        }

        foreach (string db in databases) {
            if (currDatabases.Contains( db )) {
                currDatabases.Remove( db );
            } else {
                bool added = false;
                for (int i=0; i<destination.Items.Count; i++) {
                    if (string.Compare( destination.Items[i].ToString(), db ) > 0) {
                        destination.Items.Insert( i, db );
                        added = true;
                        break;
                    } else {
                        continue;
                    }
                }
                if (!added) {
                    destination.Items.Add( db );
                }
            }
        }

        while (currDatabases.Count > 0) {
            destination.Items.Remove( currDatabases[0] );
            currDatabases.RemoveAt( 0 );
        }
    }

}
