/*
 * Exception that carries an NVAPI_STATUS value in its read-only Status field.
 */
using System;

public class NvapiException : Exception
{
    public readonly NvidiaX.NVIDIA.Native.NVAPI.NVAPI_STATUS Status;
}
