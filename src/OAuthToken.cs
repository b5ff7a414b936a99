using System;

/// <summary>
/// Represents an OAuth token.
/// </summary>
public sealed class OAuthToken
{
    private string accessToken;
    private string refreshToken;
    private double expiresIn;
    private string[] scope;
    private string tokenType;
    private DateTimeOffset tokenAcquiredAt;

    /// <summary>
    /// Access token string.
    /// </summary>
    public string AccessToken { get => accessToken; set => accessToken = value; }

    /// <summary>
    /// Refresh token string to refresh an expired access token.
    /// </summary>
    public string RefreshToken { get => refreshToken; set => refreshToken = value; }

    /// <summary>
    /// Seconds until the token expires.
    /// </summary>
    public double ExpiresIn { get => expiresIn; set => expiresIn = value; }

    /// <summary>
    /// Array of permission scopes granted to the token.
    /// </summary>
    public string[] Scope { get => scope; set => scope = value; }

    /// <summary>
    /// Token type.
    /// </summary>
    public string TokenType { get => tokenType; set => tokenType = value; }

    /// <summary>
    /// Timestamp when the token was acquired.
    /// </summary>
    public DateTimeOffset TokenAcquiredAt { get => tokenAcquiredAt; set => tokenAcquiredAt = value; }
}
