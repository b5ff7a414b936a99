/*
 * Pairs a service name with a start mode, held in Status.
 */
using System.ServiceProcess;

public sealed class ServiceEntry
{
  public string Name { get; set; }

  public ServiceStartMode Status { get; set; }
}
