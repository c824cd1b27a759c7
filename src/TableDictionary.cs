/*
 * Maps string keys to TableQuery objects; ConnectionHandle starts with an empty one.
 */
using System.Collections.Generic;

public sealed class TableDictionary : Dictionary<string, TableQuery> {
}
