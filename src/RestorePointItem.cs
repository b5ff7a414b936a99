using System;
using System.Threading;
using System.Threading.Tasks;

internal sealed class RestorePointItem
{
    private readonly SystemRestoreViewModel Owner;

    private readonly uint SequenceNumber;

    private readonly string DescriptionValue;

    private readonly string DateCreatedValue;

    private readonly string RestorePointTypeValue;

    public string Description => DescriptionValue;

    public string DateCreated => DateCreatedValue;

    public string RestorePointType => RestorePointTypeValue;

    public RelayCommand Restore => new(async () =>
    {
        try
        {
            await Task.Run(() => SystemUtils.RestoreSystemPoint(SequenceNumber));
        }
        catch (Exception ex) when (!(ex is ThreadInterruptedException))
        {
            LogHelpers.LogError(ex);
        }
    });

    public RelayCommand Delete => new(async () =>
    {
        try
        {
            await Task.Run(() => SystemUtils.DeleteRestorePoint(SequenceNumber));
        }
        catch (Exception ex) when (!(ex is ThreadInterruptedException))
        {
            LogHelpers.LogError(ex);
        }
    });
}
