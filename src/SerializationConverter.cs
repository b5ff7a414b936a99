using System.Runtime.Serialization;

[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class SerializationConverter : IFormatterConverter
{
    private readonly SettingsStore store;
    private readonly ValueSlot slot;
    private readonly PropertyMetadata metadata;

    public object Convert(object value, System.Type type) => System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);

    public object Convert(object value, System.TypeCode typeCode) => System.Convert.ChangeType(value, typeCode, System.Globalization.CultureInfo.InvariantCulture);

    public bool ToBoolean(object value) => System.Convert.ToBoolean(value, System.Globalization.CultureInfo.InvariantCulture);

    public byte ToByte(object value) => System.Convert.ToByte(value, System.Globalization.CultureInfo.InvariantCulture);

    public char ToChar(object value) => System.Convert.ToChar(value, System.Globalization.CultureInfo.InvariantCulture);

    public System.DateTime ToDateTime(object value) => System.Convert.ToDateTime(value, System.Globalization.CultureInfo.InvariantCulture);

    public decimal ToDecimal(object value) => System.Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);

    public double ToDouble(object value) => System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);

    public short ToInt16(object value) => System.Convert.ToInt16(value, System.Globalization.CultureInfo.InvariantCulture);

    public int ToInt32(object value) => System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);

    public long ToInt64(object value) => System.Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);

    public sbyte ToSByte(object value) => System.Convert.ToSByte(value, System.Globalization.CultureInfo.InvariantCulture);

    public float ToSingle(object value) => System.Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);

    public ushort ToUInt16(object value) => System.Convert.ToUInt16(value, System.Globalization.CultureInfo.InvariantCulture);

    public uint ToUInt32(object value) => System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);

    public ulong ToUInt64(object value) => System.Convert.ToUInt64(value, System.Globalization.CultureInfo.InvariantCulture);

    public string ToString(object value) => System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
}
