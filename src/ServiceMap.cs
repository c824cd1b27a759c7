/*
 * Dictionary of service resources keyed by string, adding no members.
 */
using System.Collections.Generic;

public sealed class ServiceMap : Dictionary<string, ServiceResource> {}
