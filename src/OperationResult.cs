/*
 * Value holding an opcode, a payload and a message, compared field by field.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.Json;

public struct OperationResult : IEquatable<OperationResult>
{
    public static readonly int defaultSize;
    private SocketOpcode _opcode;
    private byte[] _payload;
    public string Message { get; set; }

    public bool Equals(OperationResult other)
    {
        // Payloads compare by content. A null array becomes an empty span, so a null payload
        // equals an empty one.
        return object.Equals(_opcode, other._opcode) && ((ReadOnlySpan<byte>)_payload).SequenceEqual(other._payload) && Message == other.Message;
    }
}
