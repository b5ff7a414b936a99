/// <summary>
/// Abstract base holding metadata about a type: whether it is nullable, convertible, an enum,
/// read-only or fixed size, sealed or instantiable, together with its non-nullable underlying type.
/// Separate callback lists exist for the serializing, serialized, deserializing and deserialized
/// stages and for errors. It also keeps a nullable bool cached result, two dbr formats for enum and
/// JSON strings, and a factory for an enum default value. JsonStringFormat has an internal setter,
/// so code outside the assembly can read it but not set it.
/// </summary>
public abstract class ServiceResult
{
	internal bool isNullable;

	internal bool isConvertible;

	internal bool isEnum;

	[ReflectionUsage(AccessKind.PublicConstructors | AccessKind.NonPublicConstructors)]
	internal System.Type nonNullableUnderlyingType;

	internal Converter2 readType;

	internal mz contractType;

	internal bool isReadOnlyOrFixedSize;

	internal bool isSealed;

	internal bool isInstantiable;

	private System.Collections.Generic.List<StreamingContextCallback> onDeserializedCallbacks;

	private System.Collections.Generic.List<StreamingContextCallback> onDeserializingCallbacks;

	private System.Collections.Generic.List<StreamingContextCallback> onSerializedCallbacks;

	private System.Collections.Generic.List<StreamingContextCallback> onSerializingCallbacks;

	private System.Collections.Generic.List<cqo> onErrorCallbacks;

	[ReflectionUsage(AccessKind.PublicConstructors | AccessKind.NonPublicConstructors)]
	private System.Type enumType;

	private readonly System.Type underlyingType;

	private System.Nullable<bool> cachedResult;

	private dbr enumStringFormat;

	private dbr jsonStringFormat;

	private System.Func<object> enumDefaultValue;

	private bool defaultValueNonPublic;

	[ReflectionUsage(AccessKind.PublicConstructors | AccessKind.NonPublicConstructors)]
	public System.Type EnumType
	{
		get;
		set;
	}

	public dbr EnumStringFormat
	{
		get;
		set;
	}

	public dbr JsonStringFormat
	{
		get;
		internal set;
	}

	public System.Func<object> EnumDefaultValue
	{
		get;
		set;
	}
}
