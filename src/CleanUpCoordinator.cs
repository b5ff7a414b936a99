/*
 * Holds the shared cleanup state: a static Current instance whose three observable lists feed
 * bound views of leftover entries, deleted-app entries and disconnected devices, alongside static
 * scanning and cleaning flags.
 */
using System.Collections.ObjectModel;

internal sealed class CleanUpCoordinator
{
    private static WorkCallback s_workCallback;
    private static bool s_isScanning;
    private static bool s_isCleaning;
    public static CleanUpData Current;

    public sealed class CleanUpData : NotifyingModel
    {
        public ObservableCollection<GameItemViewModel> CleanUpModels { get; set; }
        public ObservableCollection<CleanupItemViewModel> DeletedUwpCleanModels { get; set; }
        public ObservableCollection<AppListItem> DisconnectedDevicesModels { get; set; }
    }

    public delegate void WorkCallback();
}
