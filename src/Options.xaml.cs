/*
 * Carries a validation outcome: a validity flag, an error message and error, and read-only lists
 * of warnings, missing items, messages and details.
 */
using System.Collections.Generic;

public sealed class ValidationResultInfo
{
    private bool _isValid;
    private string _errorMessage;
    private InstallError _error;
    private readonly IReadOnlyList<string> _warnings;
    private readonly IReadOnlyList<string> _missingItems;
    private readonly IReadOnlyList<ValidationMessage> _messages;
    private readonly IReadOnlyList<string> _details;

    /// <summary>
    /// This is the only exposed member, a direct read and write of _errorMessage.
    /// </summary>
    public string ErrorMessage { get => _errorMessage; set => _errorMessage = value; }
}
