/*
 * Holds the state for building a report with a chat client: current and archived section lists, a
 * section count, the title and text in progress, a retry count with the last error, and optional
 * header and footer providers. OutputText is an internal field for the assembled result.
 */
using System;
using System.Collections.Generic;

internal sealed class PathService
{
    private readonly ChatClient chatClient;
    private readonly List<ReportSection> sections;
    private readonly List<ReportSection> archivedSections;
    private int sectionCount;
    private string currentTitle;
    private string currentText;
    private int retryCount;
    private string lastError;
    /// <summary>
    /// The header and footer are delegates rather than strings, so their text can be produced when
    /// it is needed instead of being fixed when assigned.
    /// </summary>
    private Func<string> headerProvider;
    private Func<string> footerProvider;
    internal string OutputText;

    private sealed class ReportSection
    {
        private readonly string title;
        private readonly string body;
        private readonly List<EncryptedPayload> entries;

        public string Content { get; }
    }
}
