/*
 * Models one checklist item: title, checked and expanded state, key, description, category,
 * required and automatic flags, an optional async action, groups, detail and note. Id is get-only,
 * so it can only be set during construction.
 */
using System;

using System.Collections.Generic;

using System.Threading.Tasks;



internal sealed class CheckItem
{
    private string title;

    private bool isChecked;

    private bool isExpanded;

    private readonly string key;

    private readonly string description;

    private readonly string category;

    private readonly bool isRequired;

    private readonly Func<Task>? action;

    private readonly bool isAutomatic;

    private readonly IReadOnlyList<ListHolder> groups;

    private readonly string detail;

    private readonly ListHolder? group;

    private readonly string? note;

    public string Id
    {
        get;
    }
}
