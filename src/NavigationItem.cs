/*
 * A titled entry that holds a back action and a RelayCommand.
 */
using System;

internal sealed class NavigationItem : ObservableModel
{
    private readonly Action backAction;

    public string Title { get; set; }

    public RelayCommand BackCommand { get; }
}
