/*
 * Named result codes with sparse values: 0 to 2, then 10, 1000, 4000, 4002 and 4004.
 */
using System.Collections.Concurrent;

public enum PipeResultCode
{
    Success = 0,
    PipeException = 1,
    ReadCorrupt = 2,
    NotImplemented = 10,
    UnknownError = 1000,
    InvalidPayload = 4000,
    InvalidCommand = 4002,
    InvalidEvent = 4004
}
