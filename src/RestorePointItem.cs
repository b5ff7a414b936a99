/*
 * Represents one Windows restore point in a SystemRestoreViewModel and offers restore and delete
 * commands for it. Each command runs its SystemUtils call on the thread pool by sequence number,
 * then reports to the owner; any failure other than ThreadInterruptedException is logged and its
 * message becomes the owner's status.
 */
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

    public RestorePointItem(SystemRestoreViewModel owner, uint sequenceNumber, string description, string dateCreated, string restorePointType)
    {
        Owner = owner;
        SequenceNumber = sequenceNumber;
        DescriptionValue = description;
        DateCreatedValue = dateCreated;
        RestorePointTypeValue = restorePointType;
    }

    public string Description => DescriptionValue;

    public string DateCreated => DateCreatedValue;

    public string RestorePointType => RestorePointTypeValue;

    /// <summary>
    /// A new RelayCommand is built on every read of this property, so two reads give two separate
    /// command objects.
    /// </summary>
    public RelayCommand Restore => new(async () =>
    {
        try
        {
            await Task.Run(() => SystemUtils.RestoreSystemPoint(SequenceNumber));
            // Reached only when RestoreSystemPoint returns without throwing.
            Owner.StatusText = "Windows goes back to \"" + Description + "\" at the next restart.";
        }
        catch (Exception ex) when (!(ex is ThreadInterruptedException))
        {
            LogHelpers.LogError(ex);
            Owner.StatusText = ex.Message;
        }
    });

    public RelayCommand Delete => new(async () => await DeleteAsync());

    /// <summary>
    /// Deletes the restore point; a deleted point leaves its owner's list.
    /// </summary>
    internal async Task DeleteAsync()
    {
        try
        {
            await Task.Run(() => SystemUtils.DeleteRestorePoint(SequenceNumber));
            // Removal follows only a delete call that did not throw, so a failed delete leaves the
            // item in the owner's list.
            Owner.WindowsRestorePoints.Remove(this);
        }
        catch (Exception ex) when (!(ex is ThreadInterruptedException))
        {
            LogHelpers.LogError(ex);
            Owner.StatusText = ex.Message;
        }
    }
}
