/*
 * Mutable holder of connection settings: country, credentials, endpoint, user agent and language.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Threading;

public sealed partial class ConnectionInfo2
{
    private CountryCode country;

    private Credentials credentials;

    private string endpoint;

    private string userAgent;

    private string language;
}
