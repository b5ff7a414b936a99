/// <summary>
/// Describes one selectable model: id and display name, access, enabled and default flags, a sort
/// order, image, tool and reasoning support, and the allowed reasoning levels with a default
/// effort.
/// </summary>
internal sealed class ModelInfo2
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

    public bool RequiresPro { get; set; }

    public bool Enabled { get; set; }

    public bool IsDefault { get; set; }

    public int SortOrder { get; set; }

    public bool SupportsImages { get; set; }

    public bool SupportsTools { get; set; }

    /// <summary>
    /// Nullable, so an unknown limit stays distinct from a limit of zero.
    /// </summary>
    public int? ContextWindow { get; set; }

    public int? MaxOutputTokens { get; set; }

    public bool SupportsReasoning { get; set; }

    public string[] ReasoningLevels { get; set; }

    public string DefaultReasoningEffort { get; set; }
}
