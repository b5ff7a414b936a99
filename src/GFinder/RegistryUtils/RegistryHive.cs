/*
 * Names the six registry root keys for data-contract serialization. Each EnumMember value spells
 * its member's own name, so the serialized text always matches the identifier.
 */
namespace GFinder.RegistryUtils;

using System.Runtime.Serialization;

[DataContract(Name = "RegistryHive")]
internal enum RegistryHive
{
    [EnumMember(Value = "ClassesRoot")]
    ClassesRoot,
    [EnumMember(Value = "CurrentUser")]
    CurrentUser,
    [EnumMember(Value = "LocalMachine")]
    LocalMachine,
    [EnumMember(Value = "Users")]
    Users,
    [EnumMember(Value = "PerformanceData")]
    PerformanceData,
    [EnumMember(Value = "CurrentConfig")]
    CurrentConfig
}
