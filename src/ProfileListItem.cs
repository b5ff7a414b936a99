/*
 * Presents one restore point as a row in a comparison list, wrapping a cloud file item and
 * referring back to its owning view model. The toggle command flips selection only while CanSelect
 * allows it and then tells the owner. The badge and CanSelect depend on the owner's selection
 * count and order, so RaiseSelection re-announces them. Renaming moves the file through CloudState
 * before updating the profile, and any failure is turned into ValidationText. The current row
 * stands for the live system: its name is read-only, rename is hidden and its date reads "now".
 */
using System;
using System.Linq;

internal sealed class ProfileListItem : ObservableModel
{
    private readonly SystemRestoreViewModel owner;
    private bool isSelected;
    private readonly CloudFileItem profile;
    private readonly bool isCurrent;
    private string name;
    private string validationText;

    /// <param name="isCurrent">The point stands for the system as it is now, captured when compared.</param>
    public ProfileListItem(SystemRestoreViewModel owner, CloudFileItem profile, bool isCurrent)
    {
        this.owner = owner;
        this.profile = profile;
        this.isCurrent = isCurrent;
        name = profile.Name;
        // Falls back to the present local time when the profile has no cloud state, because the
        // null-conditional then yields null.
        CreationDate = profile.cloudState?.CapturedAtUtc.ToLocalTime() ?? DateTime.Now;
        ToggleSelectionCommand = new RelayCommand(() =>
        {
            // CanSelect is checked again when the command runs, so a full comparison rejects new
            // rows even if the command fires anyway.
            if (CanSelect)
            {
                IsSelected = !IsSelected;
                // The owner is told after the flip, so any count it reads already includes this
                // change.
                owner.OnComparisonSelectionChanged();
            }
        });
        RenameCommand = new RelayCommand(() =>
        {
            try
            {
                // The source path comes from the profile's old name, which must still be unchanged
                // here, and the target is the edited Name.
                CloudState.Rename(CloudState.PathOf(profile.Name), Name);
                profile.Name = Name.Trim();
                // Clears any error left over from an earlier failed rename.
                ValidationText = null;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is System.IO.IOException)
            {
                // Only argument and I/O errors are shown to the user; any other exception leaves
                // the command.
                ValidationText = ex.Message;
            }
        });
    }

    public CloudFileItem Profile => profile;
    public bool IsCurrent => isCurrent;
    /// <summary>
    /// The live-system row gets a fixed identity, while every other row uses its profile name.
    /// </summary>
    public string Identity => isCurrent ? "current" : profile.Name;
    public DateTime CreationDate { get; }
    /// <summary>
    /// The "g" format gives the short date and short time in the current culture.
    /// </summary>
    public string DateCreated => isCurrent ? "now" : CreationDate.ToString("g");
    /// <summary>
    /// A chosen point can always be let go; another is chosen while the comparison has room.
    /// </summary>
    public bool CanSelect => IsSelected || owner.SelectedComparisonCount < SystemRestoreViewModel.MaxComparison;
    public bool IsNameReadOnly => isCurrent;
    public System.Windows.Visibility RenameVisibility => isCurrent ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
    /// <summary>
    /// The private setter leaves the rename command as the only writer.
    /// </summary>
    public string ValidationText { get => validationText; private set => SetProperty(ref validationText, value); }
    public string Name { get => name; set => SetProperty(ref name, value); }
    /// <summary>
    /// The private setter leaves the toggle command as the only writer.
    /// </summary>
    public bool IsSelected { get => isSelected; private set => SetProperty(ref isSelected, value); }
    public string SelectionButtonText => IsSelected ? "Remove" : "Compare";
    /// <summary>
    /// The point's column number in the comparison.
    /// </summary>
    public string SelectionBadge => IsSelected ? (owner.ComparisonPoints.Where(point => point.IsSelected).ToList().IndexOf(this) + 1).ToString() : null;
    public System.Windows.Visibility SelectionBadgeVisibility => IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
    public RelayCommand ToggleSelectionCommand { get; }
    public RelayCommand RenameCommand { get; }

    /// <summary>
    /// These four properties depend on the owner's selected count and order as well as this row, so
    /// this method re-raises them when another row's selection may have changed them.
    /// </summary>
    internal void RaiseSelection()
    {
        foreach (string property in new[] { nameof(CanSelect), nameof(SelectionButtonText), nameof(SelectionBadge), nameof(SelectionBadgeVisibility) })
        {
            OnPropertyChanged(property);
        }
    }
}
