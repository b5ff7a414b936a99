/*
 * Defines an exception carrying a code and a status, and one session's mutable state: key, device
 * and category mappings, active and dirty flags, start and update times, releases per selected
 * item, and two shared labels.
 */
using System;
using System.Collections.Generic;

public sealed class ProtocolException : Exception
{
    private int code;
    private int status;
}

internal sealed class SessionState
{
    private CompositeKey key;
    private DeviceMapping mapping;
    private CategoryMapping categories;
    private bool isActive;
    private bool isDirty;
    private DateTimeOffset startedAt;
    private DateTimeOffset updatedAt;
    private IReadOnlyDictionary<SelectedItem, ReleaseInfo> releases;
    private static readonly StringValue DefaultLabel;
    private static readonly StringValue FallbackLabel;
}
