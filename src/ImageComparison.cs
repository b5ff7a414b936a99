/// <summary>
/// Compares one named image between a baseline and a loaded result, keeping path, mode, hash,
/// optional size and match or support outcomes. Path is get-only; the other exposed properties are
/// init-only.
/// </summary>
internal sealed class ImageComparison
{
private readonly string name;
private readonly string category;
private readonly FailureInfo2 baseline;
private readonly FailureInfo2 loaded;
private readonly string path;
private readonly string mode;
private readonly string hash;
private readonly int? width;
private readonly int? height;
private readonly bool? isMatch;
private readonly bool? isSupported;
private readonly string error;
public FailureInfo2 Baseline { get; init; }
public FailureInfo2 Loaded { get; init; }
public string Path { get; }
public string Mode { get; init; }
public int? Width { get; init; }
public int? Height { get; init; }
}
