/*
 * Dictionary of server resources keyed by name; DatabaseProvider.LoadServers fills it.
 */
using System.Collections.Generic;

public sealed class ServerMap : Dictionary<string, ServerResource> {}
