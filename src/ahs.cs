using System;

[AttributeUsage(AttributeTargets.All)]
internal sealed class ahs : Attribute
{
    public ahs(wp memberTypes)
    {
        MemberTypes = memberTypes;
    }

    public wp MemberTypes { get; }
}
