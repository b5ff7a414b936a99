/*
 * Describes the process behind a service: name, executable path, process id, memory in bytes,
 * cycle count and thread count, of which the name, path and process id are exposed.
 */
using System;



internal sealed class ServiceStatusSource
{
    private string serviceName;

    private string executablePath;

    private int processId;

    private long memoryBytes;

    private ulong cycleCount;

    private int threadCount;

    public string ServiceName
    {
        get
        {
            return serviceName;
        }

        set
        {
            // Name and path reject null with ArgumentNullException, so once set through these
            // properties they hold a non-null string.
            serviceName = value ?? throw new ArgumentNullException("value");
        }
    }

    public string ExecutablePath
    {
        get
        {
            return executablePath;
        }

        set
        {
            executablePath = value ?? throw new ArgumentNullException("value");
        }
    }

    public int ProcessId
    {
        get
        {
            return processId;
        }

        set
        {
            if (processId != value)
            {
                processId = value;
            }
        }
    }
}
