using System.Collections.Generic;

internal static class PboControlRegistry
{
    private static readonly Dictionary<IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol.AmdPboControl, PboControlRegistry.ControlDefinition> definitions;
    private static readonly HashSet<IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol.AmdPboControl> writableControls;

    private sealed class ControlDefinition
    {
        private readonly string name;
        private readonly uint command;
        private readonly string unit;
        private readonly string description;
        private readonly bool isWritable;
    }
}
