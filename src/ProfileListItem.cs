using System;

internal sealed class ProfileListItem : ObservableModel
{
    private readonly SystemRestoreViewModel owner;
    private bool isSelected;
    private readonly CloudFileItem profile;
    private readonly bool isCurrent;
    public CloudFileItem Profile { get; }
    public bool IsCurrent { get; }
    public string Identity { get; }
    public DateTime CreationDate { get; }
    public string DateCreated { get; }
    public bool CanSelect { get; }
    public bool IsNameReadOnly { get; }
    public System.Windows.Visibility RenameVisibility { get; }
    public string ValidationText { get; }
    public string Name { get; set; }
    public bool IsSelected { get; private set; }
    public string SelectionButtonText { get; }
    public string SelectionBadge { get; }
    public System.Windows.Visibility SelectionBadgeVisibility { get; }
    public RelayCommand ToggleSelectionCommand { get; }
    public RelayCommand RenameCommand { get; }
}
