/*
 * Records why a validation failed: write status, provider outcome, the failed stage, two check
 * flags, expected against actual values and patches, and detail lines. Every one of these is a
 * readonly private field. Only Reason is exposed, and it is set once, at initialization.
 */
using System.Collections.Generic;

internal sealed class ValidationFailure
{
    private readonly WriteStatus _writeStatus;
    private readonly string? _writeDetail;
    private readonly ProviderOutcome _providerOutcome;
    private readonly string? _providerDetail;
    private readonly ActionStage? _failedStage;
    private readonly bool _primaryCheckPassed;
    private readonly bool _secondaryCheckPassed;
    private readonly string? _expectedValue;
    private readonly string? _actualValue;
    private readonly IReadOnlyList<BinaryPatchEntry>? _expectedPatches;
    private readonly IReadOnlyList<BinaryPatchEntry>? _actualPatches;
    private readonly IReadOnlyList<string>? _details;

    public string? Reason { get; init; }
}
