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

    /// <summary>
    /// Where the release's installer can be had, tried in order; a relative address is on the server.
    /// </summary>
    public IReadOnlyList<Uri> DownloadUrls { get => downloadUrls; set => downloadUrls = value; }

    public string Notes { get => notes; set => notes = value; }
}
