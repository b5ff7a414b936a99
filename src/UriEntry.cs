/*
 * A URI string paired with a long rank, under the serialized names "Uri" and "Rank".
 */
using System;
using System.Net.Sockets;
using System.Text.Json.Serialization;
using System.Text.Json;

public sealed class UriEntry
{
    private string uri;
    private long rank;

    [SerializedName("Uri")]
    public string Uri
    {
        get;
        set;
    }

    [SerializedName("Rank")]
    public long Rank
    {
        get;
        set;
    }
}
