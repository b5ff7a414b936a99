using System.Collections.Generic;

/// <summary>
/// Represents a chat message.
/// </summary>
internal sealed class ChatMessage2
{
    /// <summary>
    /// Gets or sets the sender role.
    /// </summary>
    public string Role { get; set; } = "";

    /// <summary>
    /// Gets or sets the message text content.
    /// </summary>
    public string Content { get; set; } = "";

    /// <summary>
    /// Gets or sets the image attachments associated with the message.
    /// </summary>
    public List<ImageLink> Images { get; set; } = new();
}
