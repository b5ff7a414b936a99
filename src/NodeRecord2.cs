/*
 * Record of a node whose fields are set once: its Guid, name, optional parent and owner Guids, and
 * a read-only list of profiles.
 */
using System;
using System.Collections.Generic;

internal sealed class NodeRecord2
{
    private readonly Guid id;
    private readonly string name;
    private readonly Guid? parentId;
    private readonly Guid? ownerId;
    private readonly IReadOnlyList<ProfileInfo> profiles;
}
