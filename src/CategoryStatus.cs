/*
 * Node in a category tree. Each category carries an id, title, order, weight, fallback flag and
 * SettingPatterns match, plus child categories of the same type. Nothing here sorts or validates
 * the nodes. The Children setter stores the given list itself, so later changes to that list show
 * up in the tree, and it may be null.
 */
using System.Collections.Generic;
using App.Views;

public sealed class CategoryStatus
{
    private string id;

    private string title;

    /// <summary>
    /// Order and Weight are plain integers with no range check; negative and zero values are stored
    /// as given.
    /// </summary>
    private int order;

    private int weight;

    private bool isFallback;

    private SettingPatterns match;

    private List<CategoryStatus> children;

    public string Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public string Title
    {
        get
        {
            return title;
        }
        set
        {
            title = value;
        }
    }

    public int Order
    {
        get
        {
            return order;
        }
        set
        {
            order = value;
        }
    }

    public int Weight
    {
        get
        {
            return weight;
        }
        set
        {
            weight = value;
        }
    }

    public bool IsFallback
    {
        get
        {
            return isFallback;
        }
        set
        {
            isFallback = value;
        }
    }

    public SettingPatterns Match
    {
        get
        {
            return match;
        }
        set
        {
            match = value;
        }
    }

    public List<CategoryStatus> Children
    {
        get
        {
            return children;
        }
        set
        {
            children = value;
        }
    }
}
