/*
 * Windows service helpers; serviceNames is one static list shared by every caller, and
 * ServiceStatus holds a state string.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.ServiceProcess;

public static class ServiceHelpers
{
	private static List<string> serviceNames;

	public sealed class ServiceStatus
	{
		private string name;

		public string State { get; set; }
	}
}
