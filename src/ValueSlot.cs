/// <summary>
/// An ItemPicker that also holds an optional factory for its slot value.
/// </summary>
internal sealed class ValueSlot : ItemPicker
{
	public ObjectFactory<object>? SlotValue { get; set; }
}
