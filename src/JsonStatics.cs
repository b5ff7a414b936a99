/*
 * Static state for a JsonStaticsBase subclass: a lock object, a node chain, and a nullable,
 * reassignable cache mapping pairs of types to SettingBase values. Its attributes carry warnings
 * about Newtonsoft.Json under trimming and ahead-of-time compilation.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime;

[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed class JsonStatics : JsonStaticsBase
{
    private static readonly object syncRoot;
    private static readonly NodeChain chain;
    private static System.Collections.Generic.Dictionary<Pair2<System.Type, System.Type>, SettingBase>? cache;
}
