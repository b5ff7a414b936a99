/*
 * One chat conversation: a Guid id, title, UTC times for creation, update and last message, the
 * chosen model by index and id, reasoning effort with a per-model map, and two message lists,
 * Transcript of ChatMessage2 and DisplayMessages of ChatMessage.
 */
using System;
using System.Collections.Generic;

internal sealed class ChatSession
{
    public Guid Id { get; set; }

    public string Title { get; set; }

    public DateTime CreatedUtc { get; set; }

    public DateTime UpdatedUtc { get; set; }

    public DateTime LastMessageUtc { get; set; }

    public int ModelIndex { get; set; }

    public string ModelId { get; set; }

    public string ReasoningEffort { get; set; }

    public int CatalogVersion { get; set; }

    public Dictionary<string, string> ReasoningByModel { get; set; }

    public bool IsCreationMode { get; set; }

    public List<ChatMessage2> Transcript { get; set; }

    public List<ChatMessage> DisplayMessages { get; set; }
}
