[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class TypeNameBinder : System.Runtime.Serialization.SerializationBinder, Newtonsoft.Json.Serialization.ISerializationBinder
{
    /// <summary>
    /// Single shared binder, assigned once during static initialization of the type.
    /// </summary>
    internal static readonly TypeNameBinder Instance;
    /// <summary>
    /// Memoizes Type lookups keyed by a pair of strings, so repeated requests for the same pair
    /// reuse the earlier result.
    /// </summary>
    private readonly MemoCache<Pair2<string, string>, System.Type> cache;
}
