/*
 * Saves the Settings.Default values to an XML file under the local application data folder and
 * loads them back. SaveSettings writes three groups of elements, writes booleans as one of two
 * resolved strings, and stores the SQL password as a per-user DPAPI blob in Base64. LoadSettings
 * reads each value back with ReadValue and reverses those steps. On load, a missing file only sets
 * DetectNavClientFolder, and an error keeps whatever settings were assigned before it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using NavFinder.Properties;

/// <summary>
/// Reads and writes the application settings as an XML file in the user's local application data.
/// </summary>
internal sealed class SettingsFileStore
{
    /// <summary>
    /// Passed unchanged to both Protect and Unprotect; a password only unprotects with the same
    /// bytes it was protected with.
    /// </summary>
    private static byte[] entropy = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 0 };

    /// <summary>
    /// The path is LocalApplicationData, then the company folder, then the product folder, then a
    /// resolved file name.
    /// </summary>
    public static string GetFilePath()
    {
        string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        path = Path.Combine(path, AssemblyInfo.AppIdentity.GetCompany());
        path = Path.Combine(path, AssemblyInfo.AppIdentity.GetProduct());
        path = Path.Combine(path, StringResolver.ResolveString(937070806));
        return path;
    }

    public static bool SettingsFileExists()
    {
        return File.Exists(GetFilePath());
    }

    public static void SaveSettings()
    {
        // Booleans are written as one of these two strings; load compares only against the first,
        // so any other text reads back as false.
        string trueValue = StringResolver.ResolveString(937071388);
        string falseValue = StringResolver.ResolveString(937067360);

        XmlDocument document = new XmlDocument();
        XmlNode root = document.AppendChild(document.CreateElement(StringResolver.ResolveString(937070789)));

        XmlNode hotkeyNode = root.AppendChild(document.CreateElement(StringResolver.ResolveString(937070847)));
        hotkeyNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937070847))).InnerText = Settings.Default.Hotkey;
        hotkeyNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937070828))).InnerText = Settings.Default.HotkeyAlt ? trueValue : falseValue;
        hotkeyNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071364))).InnerText = Settings.Default.HotkeyControl ? trueValue : falseValue;
        hotkeyNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071416))).InnerText = Settings.Default.HotkeyShift ? trueValue : falseValue;
        hotkeyNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071402))).InnerText = Settings.Default.HotkeyWin ? trueValue : falseValue;

        XmlNode connectionNode = root.AppendChild(document.CreateElement(StringResolver.ResolveString(937071450)));
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071438))).InnerText = Settings.Default.Company;
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071484))).InnerText = Settings.Default.NavClientFolder;
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071506))).InnerText = Settings.Default.NavClientType;
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071494))).InnerText = Settings.Default.NavServerAddress;
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071549))).InnerText = Settings.Default.SqlAuthenticationType;
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071577))).InnerText = Settings.Default.SqlDatabase;
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071563))).InnerText = Settings.Default.SqlServer;
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071611))).InnerText = Settings.Default.SqlUserName;

        // Encoding.GetBytes throws ArgumentNullException for a null string, so SqlPassword must
        // not be null when saving.
        byte[] passwordBytes = Encoding.Unicode.GetBytes(Settings.Default.SqlPassword);
        // CurrentUser scope ties the blob to this Windows account; another account cannot
        // unprotect it, and load then falls back to an empty password.
        byte[] protectedBytes = ProtectedData.Protect(passwordBytes, entropy, DataProtectionScope.CurrentUser);
        // Base64 turns the arbitrary protected bytes into text that an XML element can hold.
        connectionNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071597))).InnerText = Convert.ToBase64String(protectedBytes);

        XmlNode queryNode = root.AppendChild(document.CreateElement(StringResolver.ResolveString(937071135)));
        queryNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071115))).InnerText = Settings.Default.LastQueryText;
        queryNode.AppendChild(document.CreateElement(StringResolver.ResolveString(937071167))).InnerText = Settings.Default.LastQueryType;

        string path = GetFilePath();
        string directory = Path.GetDirectoryName(path);
        // CreateDirectory also creates the company and product folders when they are missing; Save
        // then overwrites any existing file.
        if (!Directory.Exists(directory))
        {
            Directory.CreateDirectory(directory);
        }
        document.Save(path);
    }

    public static void LoadSettings()
    {
        string path = GetFilePath();
        // Without a file only DetectNavClientFolder is set; every other setting keeps its current
        // value.
        if (!File.Exists(path))
        {
            Settings.Default.DetectNavClientFolder = true;
            return;
        }
        // Any exception before the last assignment is swallowed, so settings assigned before the
        // failing step keep their new values and the rest keep their old ones.
        try
        {
            XmlDocument document = new XmlDocument();
            // A null XmlResolver stops Load from fetching external DTDs or entities that the file
            // references.
            document.XmlResolver = null;
            document.Load(path);
            XmlNode root = document.DocumentElement;
            string trueValue = StringResolver.ResolveString(937071388);

            // ReadValue returns null for a missing element, so a missing string setting is set to
            // null rather than left as it was.
            Settings.Default.Hotkey = ReadValue(root, StringResolver.ResolveString(937071187));
            // The comparison is an exact ordinal match, so a missing element gives null and
            // HotkeyAlt becomes false; the same holds for the other three flags.
            Settings.Default.HotkeyAlt = ReadValue(root, StringResolver.ResolveString(937071175)) == trueValue;
            Settings.Default.HotkeyControl = ReadValue(root, StringResolver.ResolveString(937071230)) == trueValue;
            Settings.Default.HotkeyShift = ReadValue(root, StringResolver.ResolveString(937071257)) == trueValue;
            Settings.Default.HotkeyWin = ReadValue(root, StringResolver.ResolveString(937071282)) == trueValue;
            Settings.Default.Company = ReadValue(root, StringResolver.ResolveString(937071273));
            Settings.Default.NavClientFolder = ReadValue(root, StringResolver.ResolveString(937071301));
            Settings.Default.NavClientType = ReadValue(root, StringResolver.ResolveString(937071337));
            Settings.Default.NavServerAddress = ReadValue(root, StringResolver.ResolveString(937071883));
            Settings.Default.SqlAuthenticationType = ReadValue(root, StringResolver.ResolveString(937071952));
            Settings.Default.SqlDatabase = ReadValue(root, StringResolver.ResolveString(937071994));
            Settings.Default.SqlServer = ReadValue(root, StringResolver.ResolveString(937072026));
            Settings.Default.SqlUserName = ReadValue(root, StringResolver.ResolveString(937072056));

            string password;
            // This inner try stops password errors from aborting the load. A missing element makes
            // FromBase64String throw on null, bad Base64 throws FormatException, and a blob from
            // another user or with other entropy fails in Unprotect; each case yields an empty
            // password.
            try
            {
                string encoded = ReadValue(root, StringResolver.ResolveString(937072088));
                byte[] protectedBytes = Convert.FromBase64String(encoded);
                byte[] passwordBytes = ProtectedData.Unprotect(protectedBytes, entropy, DataProtectionScope.CurrentUser);
                password = Encoding.Unicode.GetString(passwordBytes);
            }
            catch
            {
                password = string.Empty;
            }
            Settings.Default.SqlPassword = password;

            Settings.Default.LastQueryType = ReadValue(root, StringResolver.ResolveString(937072120));
            Settings.Default.LastQueryText = ReadValue(root, StringResolver.ResolveString(937071634));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Example: text 42 gives 42, while text abc, an empty element or a missing one gives 0, since
    /// TryParse sets its out value to 0 on failure.
    /// </summary>
    public static int ReadInt(XmlNode node, string path)
    {
        int value = 0;
        string text = ReadValue(node, path);
        int.TryParse(text, out value);
        return value;
    }

    public static string ReadValue(XmlNode node, string path)
    {
        // SelectSingleNode treats path as an XPath relative to node and returns the first match;
        // InnerText joins all descendant text, and an empty element gives an empty string.
        XmlNode child = node.SelectSingleNode(path);
        if (child == null)
        {
            return null;
        }
        return child.InnerText;
    }
}
