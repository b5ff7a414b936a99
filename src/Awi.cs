/// <summary>
/// Callback signature that passes a sender, a text message and an untyped data object.
/// </summary>
internal delegate void MessageCallback(object sender, string message, object data);
