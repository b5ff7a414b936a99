/*
 * Carries one diagnostic run's outcome, a status text, a debugger flag and the issues found,
 * through init-only properties.
 */
#nullable enable

using System.Collections.Generic;
using System.Windows;
using App.Views;

internal sealed class DiagnosticReport
{
    private readonly string status;
    private readonly string detail;

    private readonly bool debugger;
    private readonly bool check1;
    private readonly bool check2;
    private readonly bool check3;
    private readonly bool check4;
    private readonly bool check5;
    private readonly bool check6;
    private readonly bool check7;
    private readonly IReadOnlyList<DiagnosticIssue> issues;

    private readonly IReadOnlyList<string> messages;

    /// <summary>
    /// Status and Issues default to an empty string and an empty list, so an object built without
    /// setting them never returns null.
    /// </summary>
    public string Status { get; init; } = "";
    public bool Debugger { get; init; }
    public IReadOnlyList<DiagnosticIssue> Issues { get; init; } = new List<DiagnosticIssue>();
}
