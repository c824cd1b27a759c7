/*
 * Finds SQL Server sources to offer in a picker. Local instances are read as the value names under
 * one registry key, in the 32-bit view of HKLM and, on a 64-bit OS, also in the 64-bit view, and
 * each is tagged with this machine's name. When the search is not limited to local sources,
 * SqlDataSourceEnumerator adds network sources with their versions. The combined list is sorted by
 * full name and reduced to one entry per full name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Linq;
using Microsoft.Win32;

public sealed partial class SqlServerLocator {
    /// <summary>
    /// Static, so it is shared across the process. Only its getter and setter touch it.
    /// </summary>
    private static IEnumerable<string> m_TrustedServers;

    private static void AddRegistryServers( RegistryKey baseKey, ref DataSourceList servers ) {
        string machineName = Environment.MachineName;
        try {
            string keyPath = StringResolver.ResolveString( 937070969 );
            RegistryKey instancesKey = baseKey.OpenSubKey( keyPath );
            // A missing key means that view has no instances and adds nothing.
            if (instancesKey != null) {
                string[] instanceNames = instancesKey.GetValueNames();
                foreach (string instanceName in instanceNames) {
                    var source = new DataSourceInfo();
                    source.SetServerName( machineName );
                    source.SetInstanceName( instanceName );
                    servers.Add( source );
                }
                instancesKey.Close();
            }
        } catch (Exception ex) {
            // Any failure is rethrown as a new exception whose message names the base key and
            // appends the original message. The original exception is not attached as the inner
            // exception.
            throw new Exception( string.Format( StringResolver.ResolveString( 937071034 ) + Environment.NewLine, baseKey.Name ) + ex.Message );
        }
    }

    public static DataSourceList LocateRegistryServers() {
        var retval = new DataSourceList();
        AddRegistryServers( RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, RegistryView.Registry32 ), ref retval );
        // The two views may list the same instance, and LocateSqlSources removes such duplicates.
        if (Environment.Is64BitOperatingSystem) {
            AddRegistryServers( RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, RegistryView.Registry64 ), ref retval );
        }
        return retval;
    }

    public static DataSourceList LocateSqlSources( bool localOnly ) {
        var retval = new DataSourceList();
        retval.AddRange( LocateRegistryServers() );
        if (!localOnly) {
            SqlDataSourceEnumerator enumerator = SqlDataSourceEnumerator.Instance;
            DataTable table = enumerator.GetDataSources();
            foreach (DataRow row in table.Rows) {
                string serverName = row[ StringResolver.ResolveString( 937071094 ) ].ToString();
                string instanceName = row[ StringResolver.ResolveString( 937071079 ) ].ToString();
                string version = row[ StringResolver.ResolveString( 937070618 ) ].ToString();
                var source = new DataSourceInfo();
                source.SetServerName( serverName );
                source.SetInstanceName( instanceName );
                source.SetVersion( version );
                retval.Add( source );
            }
        }

        // OrderBy is stable, so among equal full names the first one added is kept, and registry
        // entries are added before network ones. For example, a registry PC\A and a network PC\A
        // leave only the registry entry, which has no version set.
        List<DataSourceInfo> sorted = retval.OrderBy( s => s.FullName() ).ToList();
        retval = new DataSourceList();
        foreach (DataSourceInfo source in sorted) {
            if (retval.Where( s => s.FullName() == source.FullName() ).Count() == 0) {
                retval.Add( source );
            }
        }
        return retval;
    }

    public static IEnumerable<string> GetTrustedServers() {
        return SqlServerLocator.m_TrustedServers;
    }

    public static void SetTrustedServers( IEnumerable<string> servers ) {
        SqlServerLocator.m_TrustedServers = servers;
    }

    public sealed partial class DataSourceInfo {
        private string m_ServerName;
        private string m_InstanceName;
        private string m_Version;

        public void SetServerName( string serverName ) {
            m_ServerName = serverName;
        }

        public void SetInstanceName( string instanceName ) {
            m_InstanceName = instanceName;
        }

        public void SetVersion( string version ) {
            m_Version = version;
        }

        /// <summary>
        /// The server name, followed by a backslash and the instance name when there is one.
        /// </summary>
        public string FullName() {
            // Enumerator rows without an instance give an empty string through ToString, so they
            // also yield the bare server name.
            if (string.IsNullOrEmpty( m_InstanceName )) {
                return m_ServerName;
            }
            return m_ServerName + "\\" + m_InstanceName;
        }

        public override string ToString() {
            return FullName();
        }
    }

    public sealed class DataSourceList : List<DataSourceInfo> {
        public List<string> ToNameList() {
            // Keeps the list's order, which LocateSqlSources leaves sorted.
            return this.Select( s => s.FullName() ).ToList();
        }
    }
}
