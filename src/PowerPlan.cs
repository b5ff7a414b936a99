/*
 * Describes a power plan as serialized data: its id, label, whether it is the current plan, and a
 * policy revision number.
 */
using System;



internal sealed class PowerPlan
{
    private string id;

    private string label;

    private bool current;

    private long policyRevision;

    [SerializedName("id")]
    public string Id
    {
        get
        {
            return id;
        }

        set
        {
            // Id and Label reject null with ArgumentNullException.
            id = value ?? throw new ArgumentNullException("value");
        }
    }

    [SerializedName("label")]
    public string Label
    {
        get
        {
            return label;
        }

        set
        {
            label = value ?? throw new ArgumentNullException("value");
        }
    }

    [SerializedName("current")]
    public bool Current
    {
        get
        {
            return current;
        }

        set
        {
            current = value;
        }
    }

    [SerializedName("policyRevision")]
    public long PolicyRevision
    {
        get
        {
            return policyRevision;
        }

        set
        {
            policyRevision = value;
        }
    }

    /// <summary>
    /// Falls back from label to id to a dash. Label is checked first, so a plan labelled "Balanced"
    /// shows that, and one with neither field set shows "-".
    /// </summary>
    public string DisplayName => label ?? id ?? "-";
}
