/*
 * Pairs an adapter index with an output string, tagged adapter_index and output.
 */
using System.Text.Json.Serialization;

internal sealed class DisplayOutputSelection
{
    [SerializedName("adapter_index")]
    public int AdapterIndex { get; set; }
    [SerializedName("output")]
    public string Output { get; set; }
}
