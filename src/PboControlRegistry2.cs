/*
 * Exposes one shared instance and a static, read-only map from each AmdPboControl value to its
 * tuning parameter.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal sealed class PboControlRegistry2
{
    internal static readonly PboControlRegistry2 Instance;

    private static readonly IReadOnlyDictionary<global::IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol.AmdPboControl, TuningParameter2> controls;
}
