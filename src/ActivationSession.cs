/*
 * Activation state: the time left before expiry, a nickname, a key and a token.
 */
using System;

internal sealed class ActivationSession
{
    public TimeSpan ExpiryLeft { get; set; }
    public string DiscordNick { get; set; }
    public string Key { get; set; }
    public string Token { get; set; }
}
