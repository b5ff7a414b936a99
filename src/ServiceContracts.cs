/*
 * Declares service contracts: fetching a leaderboard page result asynchronously by key with
 * cancellation, resolving a service object by Type, reading and writing a config tag and name, and
 * an obsolete session event handler.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

internal interface IPayloadFetcher
{
    Task<LeaderboardPageResult> GetPayloadAsync(string key, CancellationToken cancellationToken);
}

public interface IServiceResolver
{
    SettingBase ResolveService(Type type);
}

/// <summary>
/// The Obsolete attribute makes the compiler warn wherever this delegate type is used.
/// </summary>
[Obsolete("Spectating is no longer supported by Discord.")]
public delegate void SessionEventHandler(object sender, DescriptorItem args);

internal interface IConfigStore : IStoreBase
{
    string GetTag();

    void SetTag(string value);

    string GetName();

    void SetName(string value);
}
