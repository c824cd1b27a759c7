using System.Collections.Generic;

/// <summary>
/// Two static string-to-integer dictionaries with no initializer, so each stays null until
/// assigned.
/// </summary>
internal sealed class LookupTables
{
	internal static Dictionary<string, int> ForwardMap;

	internal static Dictionary<string, int> ReverseMap;
}
