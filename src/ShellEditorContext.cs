/*
 * Pairs request options with a logical core mapping.
 */
using System.Collections.Generic;

internal sealed class ShellEditorContext
{
    private readonly RequestOptions2 requestOptions;
    private readonly LogicalCoreMapping coreMapping;
    private readonly IReadOnlyList<string> entries;
    private readonly bool isEnabled;
    /// <summary>
    /// Command and Core are settable only during object initialization.
    /// </summary>
    public RequestOptions2 Command
    {
        get;
        init;
    }
    public LogicalCoreMapping Core
    {
        get;
        init;
    }
}
