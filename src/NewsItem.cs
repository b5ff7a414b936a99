/*
 * Holds one news text together with a link kept as a Uri.
 */
using System;

public sealed class NewsItem
{
    public Uri Link;

    public string News { get; }
}
