/*
 * Holds a static instance, a list of ResourceRegistry entries, and a sync object.
 */
using System.Collections.Generic;

#nullable disable
internal sealed class ResourceCollector
{
  private static ResourceCollector instance;
  private List<ResourceRegistry.Entry> entries;
  private object syncRoot;
}
