/*
 * Release info: a version string, download links and notes.
 */
using System;
using System.Collections.Generic;

internal sealed class ReleaseInfo3
{
    private IReadOnlyList<Uri> downloadUrls;
    private string notes;

    public string Version { get; set; }
}
