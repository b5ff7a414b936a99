using System.Management;

#region ● CpuCoreInfo2
internal sealed class CpuCoreInfo2
{
    #region	─── Fields ───
    private int core,
                thread;
    private bool is_e_core;
    private int number;
    #endregion


    #region	─── Properties ───
    public int Core
    {
        get => core;
        set
        {
            core = value;

        }
    }
    public int Thread
    {
        get => thread;
        set
        {
            thread = value;

        }
    }
    public bool IsECore
    {
        get => is_e_core;
        set
        {
            is_e_core = value;
        }
    }
    public int Number
    {
        get => number;
        set => number = value;
    }
    #endregion
}
#endregion
