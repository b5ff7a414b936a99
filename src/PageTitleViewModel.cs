/*
 * Page header state: an editable title and a back command.
 */
using System;

internal sealed class PageTitleViewModel : NotifyingModel
{
    private string _title;
    private readonly Action _parent;
    private readonly DelegateCommand _backCommand;

    public PageTitleViewModel(string title)
    {
        _title = title;
        // The navigator instance is read here, when the delegate is made, not when Back runs.
        _parent = PageNavigator.Instance.GoBack;
        _backCommand = new DelegateCommand(_ => _parent());
    }

    public string Title { get => _title; set => Set(ref _title, value); }
    public DelegateCommand BackCommand => _backCommand;
}
