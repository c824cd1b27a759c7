/*
 * A Dictionary keyed by string with FieldDefinition values, adding no members of its own.
 */
using System.Collections.Generic;

public sealed class BindingDictionary : Dictionary<string, FieldDefinition>
{
}
