/*
 * Declares two static names and four static caches that map a Type to an ObjectActivator. The
 * caches are concurrent dictionaries, so several threads can read and add entries at the same time
 * without extra locking.
 */
namespace IGDB.Serialization;

using System;
using System.Collections.Concurrent;

public class IdentityConverter : ContractBase
{
    private static readonly string SingletonName;
    private static readonly string RepeatedName;
    private static readonly ConcurrentDictionary<Type, ObjectActivator> SingletonActivatorCache;
    private static readonly ConcurrentDictionary<Type, ObjectActivator> RepeatedActivatorCache;
    private static readonly ConcurrentDictionary<Type, ObjectActivator> RepeatedFieldActivatorCache;
    private static readonly ConcurrentDictionary<Type, ObjectActivator> RepeatedStringFieldActivatorCache;
}
