/*
 * Actions on a process; None = 0 is the default.
 */
namespace App.Views
{
    internal enum ProcessAction
    {
        None = 0,
        RestoreDefaults = 1,
        StartProcess = 2,
        CloseProcess = 3,
        ChangePriorityAndAffinity = 4,
        EfficiencyMode = 5,
        SuspendProcess = 6,
        ResumeProcess = 7
    }
}
