/*
 * Describes the process behind a service: name, executable path, process id, memory in bytes,
 * cycle count and thread count, of which the name, path, process id, memory and cycles are exposed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;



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

    public long MemoryBytes => memoryBytes;

    public ulong CycleCount => cycleCount;

    /// <summary>
    /// Reads the working set, threads and CPU cycles of the service's process; a service that does
    /// not run keeps zeros, and one whose process denies access keeps what could be read.
    /// </summary>
    public void ReadProcess()
    {
        if (processId <= 0)
        {
            return;
        }
        try
        {
            using Process process = Process.GetProcessById(processId);
            memoryBytes = process.WorkingSet64;
            threadCount = process.Threads.Count;
            QueryProcessCycleTime(process.Handle, out cycleCount);
        }
        catch (Exception e) when (e is ArgumentException or InvalidOperationException or Win32Exception)
        {
        }
    }

    [DllImport("kernel32.dll")]
    private static extern bool QueryProcessCycleTime(IntPtr process, out ulong cycles);
}
