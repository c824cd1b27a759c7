/*
 * Builds a list of names from the local machine name combined with the value names under a fixed
 * HKLM key. In a 64-bit process, it adds the value names of a second key as well.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;

public sealed class MachineNames
{
    // Methods
    public MachineNames()
    {
    }

    /// <summary>
    /// Adds one entry per value name: the bare machine name for one particular value name,
    /// otherwise the machine name, a resolved separator and the value name. Value data is never
    /// read, and a missing key adds nothing.
    /// </summary>
    private static void AddMachineNames(bool useWow64Key, ref List<string> names)
    {
        string machineName = Environment.MachineName;
        string keyPath;
        if (!useWow64Key)
        {
            keyPath = StringResolver.ResolveString(937070969);
        }
        else
        {
            keyPath = StringResolver.ResolveString(937078868);
        }
        RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
        if (key != null)
        {
            string[] valueNames = key.GetValueNames();
            foreach (string valueName in valueNames)
            {
                string name = machineName;
                if (valueName != StringResolver.ResolveString(937070943))
                {
                    name = name + StringResolver.ResolveString(937070961) + valueName;
                }
                names.Add(name);
            }
            key.Close();
        }
    }

    public static List<string> GetMachineNames()
    {
        List<string> names = new List<string>();
        AddMachineNames(false, ref names);
        // IntPtr.Size is 8 only in a 64-bit process, so a 32-bit process reads just the first key;
        // names found under both keys are kept twice.
        if (IntPtr.Size == 8)
        {
            AddMachineNames(true, ref names);
        }
        return names;
    }
}
