using System;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// A single instance implements five service interfaces, so the same object can be passed wherever
/// any one of them is required.
/// </summary>
internal sealed class RemoteRunClient : IRemoteService, IRunWorkflow, IResolver2, IItemRepository, IPayloadFetcher
{
    /// <summary>
    /// Class-wide settings shared by every client: a status message lookup, a poll interval and
    /// three separate download option sets.
    /// </summary>
    internal static readonly IReadOnlyDictionary<string, string> StatusMessages;
    private static readonly TimeSpan PollInterval;
    private static readonly DownloadOptions PrimaryDownloadOptions;
    private static readonly DownloadOptions SecondaryDownloadOptions;
    private static readonly DownloadOptions TertiaryDownloadOptions;

    /// <summary>
    /// The client's dependencies and its semaphore are readonly, so each is fixed for the life of
    /// the instance and never shared between clients.
    /// </summary>
    private readonly IRemoteClient2 _client;
    private readonly RangeValue _range;
    private readonly SessionCredentials _credentials;
    private readonly SemaphoreSlim _requestGate;

    /// <summary>
    /// Participant identifier and secret, stored under camelCase keys unlike the snake_case keys
    /// used elsewhere. Nesting it privately keeps its use inside the client.
    /// </summary>
    private sealed class ParticipantCredentials
    {
        [SerializedName("participantId")]
        public Guid ParticipantId { get; set; }

        [SerializedName("secret")]
        public string? Secret { get; set; }
    }
}
