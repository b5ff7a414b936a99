/*
 * Implements IObjectAccessor with reflection. Members are found by name among public and
 * non-public instance fields and properties, then read or written through MemberReference getters
 * and setters, and every GetMember call adds one to a private counter.
 */
using System.Linq;

internal sealed class CountingReader : IObjectAccessor
{
	private int _count;

	/// <summary>
	/// Reads a field or property by name and counts the reads.
	/// </summary>
	public object GetMember(object target, string name)
	{
		// The counter rises before the lookup, so a read that throws because no member matches is
		// still counted.
		_count++;
		return MemberReference.Getter(Find(target, name))(target);
	}

	public string GetMemberName(object target, object member) => ((System.Reflection.MemberInfo)member).Name;

	public bool HasMember(object target, object member) => member is System.Reflection.MemberInfo info && info.DeclaringType.IsInstanceOfType(target);

	public void SetMember(object target, string name, object value) => MemberReference.Setter(Find(target, name))(target, value);

	/// <summary>
	/// First throws InvalidOperationException when no field or property has this name; methods and
	/// events with the same name are skipped.
	/// </summary>
	internal static System.Reflection.MemberInfo Find(object target, string name) =>
		target.GetType().GetMember(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).First(member => member is System.Reflection.FieldInfo || member is System.Reflection.PropertyInfo);
}
