using System.Windows;
using Microsoft.Win32.TaskScheduler;
using Tasks = System.Threading.Tasks;

internal sealed class ScheduledTaskHost
{
    private static TaskService _taskService;

    #region Classes

    public sealed class ScheduledTaskInfo
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsEnabled { get; set; }
        public string Command { get; set; }
        private string _status;
    }
    #endregion
}
