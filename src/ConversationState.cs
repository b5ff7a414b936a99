/*
 * Holds a version, a chat session list that starts empty, and an optional selected id.
 */
using System;
using System.Collections.Generic;

internal sealed class ConversationState
{
    public int Version { get; set; }

    public Guid? SelectedConversationId { get; set; }

    public List<ChatSession> Conversations { get; set; } = [];
}
