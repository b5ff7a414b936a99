using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

/// <summary>
/// Lets Newtonsoft.Json read and write each member under the name its SerializedName attribute
/// gives, the names the program's files and its server use.
/// </summary>
internal sealed class SerializedNameContractResolver : DefaultContractResolver
{
    public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { ContractResolver = new SerializedNameContractResolver() };

    /// <summary>
    /// Internal properties that carry a SerializedName are part of the data too.
    /// </summary>
    protected override List<MemberInfo> GetSerializableMembers(Type objectType)
    {
        List<MemberInfo> members = base.GetSerializableMembers(objectType);
        members.AddRange(objectType.GetProperties(BindingFlags.Instance | BindingFlags.NonPublic).Where(p => p.GetCustomAttribute<SerializedNameAttribute>() != null));
        return members;
    }

    protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
    {
        JsonProperty property = base.CreateProperty(member, memberSerialization);
        string alias = member.GetCustomAttribute<SerializedNameAttribute>()?.Alias;
        if (!string.IsNullOrEmpty(alias))
        {
            property.PropertyName = alias;
            if (member is PropertyInfo { GetMethod.IsPublic: false } info)
            {
                property.Readable = true;
                property.Writable = info.CanWrite;
            }
        }
        return property;
    }
}
