/*
 * Dictionary of container resources keyed by string, with no members of its own.
 */
using System.Collections.Generic;

public sealed class ContainerMap : Dictionary<string, ContainerResource> {}
