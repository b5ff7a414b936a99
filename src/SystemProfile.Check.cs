/*
 * Holds a name, an action, a boolean task and a checked flag, but exposes only the name.
 */
using System;
using System.Threading.Tasks;

internal sealed partial class SystemProfile
{
    private string name;
    private Action action;
    private Task<bool> checkTask;
    private bool isChecked;

    public string Name
    {
        get => name;
        set => name = value;
    }
}
