/*
 * Describes one command failure through a Key and an optional Detail, both settable only during
 * object initialization.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class CommandFailure
{
    private readonly AmdPboControl? control;
    private readonly int? code;
    private readonly CommandStatus status;

    public string Key { get; init; }

    public string? Detail { get; init; }
}
