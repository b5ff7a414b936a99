/// <summary>
/// Socket message opcodes stored as uint and numbered 0 to 4, from Handshake to Pong.
/// </summary>
public enum SocketOpcode : uint
{
	Handshake = 0u,
	Frame = 1u,
	Close = 2u,
	Ping = 3u,
	Pong = 4u
}
