/*
 * Contract for reading, writing and testing an object's members by name or member object.
 */
#nullable enable
public interface IObjectAccessor
{
  object GetMember(object target, string name);

  string GetMemberName(object target, object member);

  bool HasMember(object target, object member);

  void SetMember(object target, string name, object value);
}
