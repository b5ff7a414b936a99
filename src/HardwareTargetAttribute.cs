/*
 * Marks a class, struct or interface with the hardware kind it targets, plus an optional category,
 * severity and scope; a type may carry it at most once.
 */
using System;



[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false)]
internal sealed class HardwareTargetAttribute : ItemMetadataAttribute
{
    private HardwareKind target;

    public HardwareTargetAttribute()
    {
    }

    public HardwareTargetAttribute(HardwareKind target)
    {
        this.target = target;
    }

    /// <summary>
    /// The three nullable backing fields record whether a value was ever assigned, and they are
    /// internal so code in the same assembly can tell an unset value from an enum default.
    /// </summary>
    internal TargetCategory? categoryValue;

    internal SeverityLevel? severityValue;

    internal EntrySource? scopeValue;

    public HardwareKind Target
    {
        get
        {
            return target;
        }

        set
        {
            target = value;
        }
    }

    public TargetCategory Category
    {
        get
        {
            // Returns the enum's default value when Category was never set.
            return categoryValue.GetValueOrDefault();
        }

        set
        {
            categoryValue = value;
        }
    }

    public EntrySource Scope
    {
        get
        {
            return scopeValue.GetValueOrDefault();
        }

        set
        {
            scopeValue = value;
        }
    }

    public SeverityLevel Severity
    {
        get
        {
            return severityValue.GetValueOrDefault();
        }

        set
        {
            severityValue = value;
        }
    }
}
