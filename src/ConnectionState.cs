/// <summary>
/// Three connection phases, numbered 0 to 2 from Disconnected to Connected.
/// </summary>
internal enum ConnectionState
{
	Disconnected = 0,
	Connecting = 1,
	Connected = 2
}
