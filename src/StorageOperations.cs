/*
 * Static class that imports DISM and registry APIs and keeps one process-wide report builder,
 * batch processor, session manager and service binder, plus an initialized flag.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Dism;
using Microsoft.Win32;

public static class StorageOperations
{
    private static ReportBuilder reportBuilder;

    private static BatchProcessor batchProcessor;

    private static SessionManager2 sessionManager;

    private static ServiceBinder serviceBinder;

    private static bool initialized;
}
