/*
 * String-to-string map that entry controls fill and DatabaseProvider.GetValue reads.
 */
using System.Collections.Generic;

public sealed class ValueMap : Dictionary<string, string> {}
