/// <summary>
/// Delegate for value-change notifications carrying the sender and a ValidationError.
/// </summary>
public delegate void ValueChangedHandler(object sender, ValidationError error);
