/*
 * Static helpers: one passes a target to Process.Start, and the other checks the command-line
 * arguments for one fixed flag.
 */
using System;
using System.Diagnostics;

internal sealed class Launcher
{
    // Methods
    public Launcher()
    {
    }
    public static void OpenTarget(string target)
    {
        Process.Start(target);
    }
    public static bool HasCommandLineFlag()
    {
        // The scan also covers the program's own path, which Environment.GetCommandLineArgs
        // returns first.
        foreach (string argument in Environment.GetCommandLineArgs())
        {
            if (argument.ToLower() == StringResolver.ResolveString(937079155))
            {
                return true;
            }
        }
        return false;
    }
}
