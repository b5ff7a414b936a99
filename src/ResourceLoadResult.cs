/*
 * Describes the result of loading a resource from a path: an error, plus a payload and a fallback
 * that nullable annotations mark as possibly null.
 */
#nullable enable

public sealed class ResourceLoadResult {
    private bool isLoaded;
    private readonly System.Exception error;
    private readonly object? payload;
    private readonly object? fallback;
    private readonly string path;
    private bool isFallbackUsed;

    public System.Exception Error { get; }
    public object? Payload { get; }
    public object? Fallback { get; }
    public string Path { get; }
}
