/*
 * Records a pending change to one named service; a null start mode or status holds no value for
 * that part.
 */
using System.ServiceProcess;

internal sealed class ServiceStartModeChange : ObjectProvider
{
	private ServiceItem service;

	private ServiceControllerStatus? newStatus;

	public string ServiceName { get; }

	public ServiceStartMode? NewStartMode { get; set; }
}
