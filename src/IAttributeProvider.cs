using System;
using System.Collections.Generic;

internal interface IAttributeProvider
{
    IList<Attribute> GetAttributes(bool inherit);
    IList<Attribute> GetAttributes(Type attributeType, bool inherit);
}
