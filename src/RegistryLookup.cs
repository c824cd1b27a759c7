/*
 * Finds an executable path or folder from registry command entries. GetBrowserPath reads one
 * class-root open command. FindRegisteredAppPath tries a chain of class-root command keys, then
 * value names ending in " /cmdsql" under a current-user key and a class-root key, and stops at the
 * first non-empty text. Quoted or fallback text goes through ExtractExecutablePath to drop quotes
 * and arguments, while GetBrowserPath cuts an unquoted command at ".exe" itself. The Folder
 * methods reduce a found path to its directory, and null comes back when nothing is found.
 */
using Microsoft.Win32;
using System;
using System.IO;

public sealed class RegistryLookup
{
    // Methods
    public RegistryLookup()
    {
    }
    /// <summary>
    /// Scans every value name and keeps the last one that ends with " /cmdsql", ignoring case; the
    /// name itself is returned, not its data. It returns null when the key is missing or nothing
    /// matches, and the unnamed default value is skipped.
    /// </summary>
    public static string FindValueNameEndingWith(RegistryKey baseKey, string keyName)
    {
        string valueName = null;
        RegistryKey key = baseKey.OpenSubKey(keyName);
        if (key == null)
        {
            return null;
        }
        string[] valueNames = key.GetValueNames();
        foreach (string value in valueNames)
        {
            if (!string.IsNullOrEmpty(value) && value.ToLower().EndsWith(" /cmdsql"))
            {
                valueName = value;
            }
        }
        key.Close();
        return valueName;
    }
    public static string GetBrowserFolder()
    {
        string path = RegistryLookup.GetBrowserPath();
        if (!string.IsNullOrEmpty(path))
        {
            // Path.GetDirectoryName turns "C:\x\app.exe" into "C:\x"; a null or empty path passes
            // through unchanged.
            path = Path.GetDirectoryName(path);
        }
        return path;
    }
    public static string GetBrowserPath()
    {
        string valueData = string.Empty;
        string valuePath = null;
        RegistryKey commandKey = Registry.ClassesRoot.OpenSubKey("MySQLWorkbenchSQLScript\\shell\\open\\command");
        if (commandKey != null)
        {
            // GetValue with an empty name reads the key's default value; the empty-string fallback
            // keeps ToString from running on null when that value is absent.
            valueData = commandKey.GetValue(string.Empty, string.Empty).ToString();
            commandKey.Close();
        }
        if (!string.IsNullOrEmpty(valueData))
        {
            if (!valueData.StartsWith("\""))
            {
                // An unquoted command is cut just after the first ".exe", so "C:\x\app.exe -f %1"
                // gives "C:\x\app.exe"; a command lacking ".exe" gives no path.
                int indexOfExe = valueData.ToLower().IndexOf(".exe");
                if (-1 != indexOfExe)
                    valuePath = valueData.Substring(0, indexOfExe + 4);
            }
            else
            {
                // For a quoted command such as "\"C:\x\app.exe\" %1", this yields the text between
                // the first pair of quotes, "C:\x\app.exe".
                valuePath = RegistryLookup.ExtractExecutablePath(valueData);
            }
        }
        return valuePath;
    }
    public static string GetRegisteredAppFolder()
    {
        string path = RegistryLookup.FindRegisteredAppPath();
        if (!string.IsNullOrEmpty(path))
        {
            // Same reduction as GetBrowserFolder: a file path becomes its directory, and null or
            // empty passes through.
            path = Path.GetDirectoryName(path);
        }
        return path;
    }
    public static string FindRegisteredAppPath()
    {
        string valueData = string.Empty;
        string valuePath = null;
        RegistryKey commandKey = Registry.ClassesRoot.OpenSubKey("MySQLWorkbenchModelScript\\shell\\open\\command");
        if (commandKey != null)
        {
            valueData = commandKey.GetValue(string.Empty, string.Empty).ToString();
            commandKey.Close();
        }
        // Each fallback runs only while nothing has been found yet, so the first key with a
        // non-empty default value wins.
        if (string.IsNullOrEmpty(valueData))
        {
            commandKey = Registry.ClassesRoot.OpenSubKey("MySQL.mwb.1\\shell\\Open\\command");
            if (commandKey != null)
            {
                valueData = commandKey.GetValue(string.Empty, string.Empty).ToString();
                commandKey.Close();
            }
        }
        if (string.IsNullOrEmpty(valueData))
        {
            commandKey = Registry.ClassesRoot.OpenSubKey(StringResolver.ResolveString(937078393));
            if (commandKey != null)
            {
                valueData = commandKey.GetValue(string.Empty, string.Empty).ToString();
                commandKey.Close();
            }
        }
        if (string.IsNullOrEmpty(valueData))
        {
            commandKey = Registry.ClassesRoot.OpenSubKey(StringResolver.ResolveString(937078414));
            if (commandKey != null)
            {
                valueData = commandKey.GetValue(string.Empty, string.Empty).ToString();
                commandKey.Close();
            }
        }
        if (string.IsNullOrEmpty(valueData))
        {
            // Here the text is a value name rather than value data, for example "\"C:\x\app.exe\"
            // /cmdsql", which ExtractExecutablePath still reduces to the executable.
            valueData = RegistryLookup.FindValueNameEndingWith(Registry.CurrentUser, StringResolver.ResolveString(937078468));
        }
        if (string.IsNullOrEmpty(valueData))
        {
            valueData = RegistryLookup.FindValueNameEndingWith(Registry.ClassesRoot, StringResolver.ResolveString(937079092));
        }
        if (!string.IsNullOrEmpty(valueData))
        {
            valuePath = RegistryLookup.ExtractExecutablePath(valueData);
        }
        return valuePath;
    }

    /// <summary>
    /// "\"C:\Program Files\app.exe\" -x" gives "C:\Program Files\app.exe", and a leading quote with
    /// no closing quote gives null. Unquoted text is cut at its first space, so "C:\x\app.exe -f"
    /// gives "C:\x\app.exe", and text without a space is returned whole.
    /// </summary>
    private static string ExtractExecutablePath(string valueData)
    {
        string ExeFullName = valueData;
        if (ExeFullName.StartsWith("\""))
        {
            ExeFullName = ExeFullName.Substring(1);

            int EndIdx = ExeFullName.IndexOf('\"');
            if (-1 == EndIdx) return null;
            ExeFullName = ExeFullName.Substring(0, EndIdx);
        }
        else
        {
            int SpaceIdx = ExeFullName.IndexOf(' ');
            if (-1 != SpaceIdx)
                ExeFullName = ExeFullName.Substring(0, SpaceIdx);
        }

        return ExeFullName;
    }
}
