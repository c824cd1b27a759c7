/*
 * Builds paths under the user's roaming application data folder: a resolved subfolder, and a
 * resolved file name inside it; neither method checks or creates anything on disk.
 */
using System;
using System.IO;

internal sealed class AppPaths
{
    public static string GetSettingsFilePath()
    {
        string path = Path.Combine(GetAppDataDirectory(), StringResolver.ResolveString(937071628));
        return path;
    }

    public static string GetAppDataDirectory()
    {
        string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringResolver.ResolveString(937071678));
        return path;
    }
}
