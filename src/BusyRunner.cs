/*
 * Runs a view model's task one at a time: the task's result or its error goes to the view
 * model's status, through the busy flag and status that the view model itself exposes.
 */
using System;
using System.Threading.Tasks;

internal static class BusyRunner
{
    /// <summary>
    /// Skips the work while busy; else sets busy, shows the work's result (or its error's message)
    /// as the status, and clears busy.
    /// </summary>
    internal static async Task RunAsync(Func<bool> isBusy, Action<bool> setBusy, Action<string> setStatus, Func<Task<string>> work)
    {
        if (isBusy())
        {
            return;
        }
        setBusy(true);
        try
        {
            setStatus(await work());
        }
        catch (Exception ex)
        {
            setStatus(ex.Message);
        }
        finally
        {
            setBusy(false);
        }
    }
}
