/*
 * Keeps one static list of ServiceController handles shared by every instance.
 */
using System.Collections.Generic;
using System.ServiceProcess;

internal sealed class ServiceManager
{
    private static List<ServiceController> services;
}
