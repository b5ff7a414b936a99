/*
 * An IEntityStore whose entries are grouped first by Type, then by string name, in a two-level
 * dictionary. Static instance and instanceLock fields sit beside three handler delegates, a public
 * Context object and a state field.
 */
using System;
using System.Collections.Generic;

#nullable disable
public sealed class EntityCache : IEntityStore
{
  private static readonly object instanceLock = new object();
  private static EntityCache instance;
  /// <summary>
  /// Outer key is the entity type and inner key the entry name; each instance starts with an empty
  /// outer map.
  /// </summary>
  private readonly Dictionary<Type, Dictionary<string, EntityCache.CacheEntry>> entries = new Dictionary<Type, Dictionary<string, EntityCache.CacheEntry>>();
  public readonly object Context = new object();
  private static readonly string storePath;
  private EntityCache.AssignHandler assignHandler;
  private EntityCache.RemoveHandler removeHandler;
  private EntityCache.ChangeHandler changeHandler;
  private object state;

  public delegate void ChangeHandler();

  public delegate void RemoveHandler();

  public delegate void AssignHandler(Type type, string name, bool value);

  /// <summary>
  /// Per-entry record holding a message bus, a value, and loaded and dirty flags.
  /// </summary>
  public struct CacheEntry
  {
    private IMessageBus message;
    private object value;
    private bool isLoaded;
    private bool isDirty;
  }
}
