/*
 * Static helpers over the Windows Task Scheduler. They list startup tasks as plain info objects,
 * enable, disable or delete a task by path, and register a logon task. All calls share one
 * TaskService, fetched on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Windows;
using Microsoft.Win32.TaskScheduler;
using Tasks = System.Threading.Tasks;

internal sealed class ScheduledTaskHost
{
    private static TaskService _taskService;

    private static TaskService Service => _taskService ??= TaskService.Instance;

    /// <summary>
    /// The tasks that start at logon or at boot, outside the \Microsoft folder of Windows's own.
    /// </summary>
    public static List<ScheduledTaskInfo> GetStartupTasks()
    {
        // Searches every folder. A path starting with \Microsoft\, in any case, is left out, and a
        // task qualifies when any trigger is a logon or boot trigger. Command is the first exec
        // action, written as the quoted path followed by the arguments and trimmed so empty
        // arguments leave no trailing space; it is null when there is no exec action.
        return Service.FindAllTasks(task => !task.Path.StartsWith(@"\Microsoft\", StringComparison.OrdinalIgnoreCase)
                && task.Definition.Triggers.Any(trigger => trigger is LogonTrigger or BootTrigger), true)
            .Select(task => new ScheduledTaskInfo
            {
                Path = task.Path,
                Name = task.Name,
                Description = task.Definition.RegistrationInfo.Description,
                IsEnabled = task.Enabled,
                Command = task.Definition.Actions.OfType<ExecAction>().Select(action => $"\"{action.Path}\" {action.Arguments}".Trim()).FirstOrDefault(),
            })
            .ToList();
    }

    public static void SetEnabled(string path, bool enabled)
    {
        using Task task = Service.GetTask(path);
        task.Enabled = enabled;
    }

    public static void Delete(string path)
    {
        using Task task = Service.GetTask(path);
        // The false argument means a task that is already gone does not throw here.
        task.Folder.DeleteTask(task.Name, false);
    }

    /// <summary>
    /// Registers a task that runs the file at logon: the current user's, or every user's (the Users
    /// group). Returns the task's path.
    /// </summary>
    public static string CreateLogonTask(string name, string file, string arguments, bool enabled, bool allUsers)
    {
        using Task task = Service.AddTask(name, new LogonTrigger { UserId = allUsers ? null : WindowsIdentity.GetCurrent().Name }, new ExecAction(file, arguments),
            allUsers ? @"BUILTIN\Users" : null, null, allUsers ? TaskLogonType.Group : TaskLogonType.InteractiveToken);
        // For all users, the trigger has no user and the task runs for the Users group. Otherwise
        // it triggers only on the current user's logon and runs with that user's interactive
        // token. Enabled is applied after registration.
        task.Enabled = enabled;
        return task.Path;
    }

    #region Classes

    /// <summary>
    /// A snapshot taken when the tasks are listed; it does not follow later changes to the task.
    /// </summary>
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
