/*
 * A titled entry that holds a back action and a RelayCommand.
 */
using System;

internal sealed class NavigationItem : ObservableModel
{
    private readonly Action backAction;

    public NavigationItem(string title)
    {
        Title = title;
        backAction = PageNavigator.Instance.GoBack;
        BackCommand = new RelayCommand(backAction);
    }

    public string Title { get; set; }

    public RelayCommand BackCommand { get; }
}
