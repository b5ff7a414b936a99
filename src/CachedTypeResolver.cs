using System;
using System.Collections.Generic;
using System.ComponentModel;

internal class CachedTypeResolver : SettingBase
{
    private TypeConverter converter;
    private static readonly Dictionary<Type, SettingSource> sources;
}
