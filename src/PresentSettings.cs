/*
 * Groups presentation options, from API and swap effect to size and tearing flags, each tagged
 * with a snake_case name.
 */
using System.Text.Json.Serialization;

internal sealed class PresentSettings
{
    [SerializedName("api")]
    public string Api { get; set; }
    [SerializedName("swap_effect")]
    public string SwapEffect { get; set; }
    [SerializedName("mode")]
    public string Mode { get; set; }
    /// <summary>
    /// Nullable, as are Height, Tearing and WaitableSwapChain, keeping an unset value apart from
    /// zero or false.
    /// </summary>
    [SerializedName("width")]
    public int? Width { get; set; }
    [SerializedName("height")]
    public int? Height { get; set; }
    [SerializedName("hud_mode")]
    public string HudMode { get; set; }
    [SerializedName("tearing")]
    public bool? Tearing { get; set; }
    [SerializedName("waitable_swap_chain")]
    public bool? WaitableSwapChain { get; set; }
}
