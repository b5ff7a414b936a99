using System;
using System.Collections.Generic;
using System.Windows.Controls;
using App.Views;

internal sealed class ActionBar
{
    private StatusPage _page;
    private List<ActionItem> _actions;
    private RelayCommand _redButton;
    private RelayCommand _mainButton;
    private RelayCommand _backButton;
    private int _step;
    private bool _isBusy;
    private Image _image;
    private bool _imageShown;
    private Image _overlayImage;
    private bool _overlayShown;
    private TimeSpan _elapsed;

    public ActionBar(StatusPage page)
    {
        _page = page;
        _backButton = new RelayCommand(() => PageNavigator.Instance.GoBack());
    }

    public RelayCommand RedButton => _redButton;

    public RelayCommand MainButton => _mainButton;

    public RelayCommand BackButton => _backButton;
}
