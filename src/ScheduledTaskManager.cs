/// <summary>
/// Holds two task records: a brief one with path, name and a disabled flag, and a detailed one
/// adding description, command and an enabled flag.
/// </summary>
internal sealed class ScheduledTaskManager
{
	public sealed class TaskInfo
	{
		public string Path { get; set; }

		public string Name { get; set; }

		public bool IsDisabled { get; set; }
	}

	public sealed class TaskDetails
	{
		public string Path { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public bool IsEnabled { get; set; }

		public string Command { get; set; }
	}
}
