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

    protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
    {
        JsonProperty property = base.CreateProperty(member, memberSerialization);
        string alias = member.GetCustomAttribute<SerializedNameAttribute>()?.Alias;
        if (!string.IsNullOrEmpty(alias))
        {
            property.PropertyName = alias;
        }
        return property;
    }
}
