/*
 * Serializable probe result holding the scanned category, its state, an optional error code and a
 * list of entries, each under its own key.
 */
using System.Collections.Generic;
using App.Views;
#nullable disable
internal sealed class ProbeReport
{
    [SerializedName("kind")]
    public ScanCategory Kind { get; set; }
    [SerializedName("state")]
    public ProbeState State { get; set; }
    /// <summary>
    /// errorCode is marked optional, so it may be missing and, with nullable checks off, stay null.
    /// </summary>
    [SerializedName("errorCode", Precision = EntrySource.Optional)]
    public string ErrorCode { get; set; }
    [SerializedName("entries")]
    public System.Collections.Generic.List<ProbeEntry> Entries { get; set; }
}
