/// <summary>
/// Data record for a challenge reply, holding the challenge id, a nonce and an engine_bound flag.
/// </summary>
internal sealed class ChallengeResponse
{
    [SerializedName("challenge_id")]
    public string ChallengeId { get; set; }

    [SerializedName("nonce")]
    public string Nonce { get; set; }

    [SerializedName("engine_bound")]
    public bool EngineBound { get; set; }
}
