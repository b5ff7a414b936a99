using System;

public abstract class ItemMetadataAttribute : Attribute
{
}
