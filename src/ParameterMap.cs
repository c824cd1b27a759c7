/*
 * Dictionary of extended entries keyed by string, adding no members.
 */
using System.Collections.Generic;

public sealed class ParameterMap : Dictionary<string, ExtendedEntry> {}
