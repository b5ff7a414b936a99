/*
 * Holds a version number, a default icon name and the list of notification rules.
 */
using System.Collections.Generic;

public sealed class NotificationRuleSet
{
    public int Version { get; set; }

    public string DefaultIcon { get; set; }

    public List<NotificationEntry> Rules { get; set; }
}
