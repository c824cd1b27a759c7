/*
 * Checks how RegistryLookup gets executable paths and folders from the open commands of registered
 * file types under HKEY_CLASSES_ROOT, and value names from a key. Each test writes its own keys,
 * and Dispose, which xUnit runs after every test, deletes the three top-level keys so that no test
 * sees another's entries.
 */
using System;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// Mono keeps the registry in files, so these tests write the keys the lookups read and delete
/// them again afterwards.
/// </summary>
public class RegistryLookupTests : IDisposable
{
    private const string ScriptCommand = "MySQLWorkbenchSQLScript\\shell\\open\\command";
    private const string ModelCommand = "MySQLWorkbenchModelScript\\shell\\open\\command";
    private const string ValuesKey = "NavFinderTests\\Values";

    private static void SetCommand(string keyPath, string command)
    {
        using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(keyPath))
        {
            // The empty name sets the key's default value, which is where the open command is
            // kept.
            key.SetValue(string.Empty, command);
        }
    }

    public void Dispose()
    {
        // The false argument lets the delete go ahead quietly when a test never created that key.
        Registry.ClassesRoot.DeleteSubKeyTree("MySQLWorkbenchSQLScript", false);
        Registry.ClassesRoot.DeleteSubKeyTree("MySQLWorkbenchModelScript", false);
        Registry.ClassesRoot.DeleteSubKeyTree("NavFinderTests", false);
    }

    [Fact]
    public void BrowserPathIsTheQuotedExecutable()
    {
        SetCommand(ScriptCommand, "\"C:\\Tools\\Work bench\\app.exe\" -f \"%1\"");
        Assert.Equal("C:\\Tools\\Work bench\\app.exe", RegistryLookup.GetBrowserPath());
    }

    [Fact]
    public void UnquotedBrowserCommandIsCutAfterExe()
    {
        // Without quotes, the path is cut after ".exe" whatever its case, and the folder is that
        // path without its file name.
        SetCommand(ScriptCommand, "/opt/tools/App.EXE -f %1");
        Assert.Equal("/opt/tools/App.EXE", RegistryLookup.GetBrowserPath());
        Assert.Equal("/opt/tools", RegistryLookup.GetBrowserFolder());
    }

    [Fact]
    public void QuotedCommandWithoutClosingQuoteGivesNoPath()
    {
        SetCommand(ScriptCommand, "\"C:\\Tools\\app.exe -f %1");
        Assert.Null(RegistryLookup.GetBrowserPath());
    }

    [Fact]
    public void MissingBrowserKeyGivesNoFolder()
    {
        Assert.Null(RegistryLookup.GetBrowserFolder());
    }

    [Fact]
    public void RegisteredAppFolderComesFromTheFirstCommandFound()
    {
        // No script command exists in this test, yet the model command still gives the path and
        // the folder.
        SetCommand(ModelCommand, "/opt/model/app.exe %1");
        Assert.Equal("/opt/model/app.exe", RegistryLookup.FindRegisteredAppPath());
        Assert.Equal("/opt/model", RegistryLookup.GetRegisteredAppFolder());
    }

    [Fact]
    public void ValueNameEndingWithTheFlagIsTheLastMatch()
    {
        using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(ValuesKey))
        {
            // Of the two names that end in the flag, in differing case, the later one is returned,
            // and the name without the flag is passed over.
            key.SetValue("/opt/a/first.exe /CmdSql", string.Empty);
            key.SetValue("/opt/b/other.exe", string.Empty);
            key.SetValue("/opt/c/last.exe /cmdsql", string.Empty);
        }
        Assert.Equal("/opt/c/last.exe /cmdsql", RegistryLookup.FindValueNameEndingWith(Registry.ClassesRoot, ValuesKey));
        Assert.Null(RegistryLookup.FindValueNameEndingWith(Registry.ClassesRoot, "NavFinderTests\\Missing"));
    }
}
