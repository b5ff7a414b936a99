/*
 * Abstract contract base that maps a runtime Type to a T, flagged as unsuitable for trimming and
 * ahead-of-time compilation.
 */
using System;

[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal abstract class TypeResolverBase<T> : ContractBase
{
    public abstract T ResolveType(Type type);
}
