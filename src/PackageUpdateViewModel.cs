using System;
using System.Collections.Generic;
using System.Windows;
using System.Net.Http;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using ScriptApp = System.Windows.Application;
using System.Security.Cryptography;

public sealed class PackageUpdateViewModel : NotifyingModel
{
    public ObservableCollection<RuntimePackageInfo> Packages { get; }
    #region Private Members

    private readonly Version _minimumSupportedDotnet;
    private readonly List<ConnectionInfo> _connections;
    private bool _hasProblem;
    private bool _isBusy;
    private double _downloadProgress;
    private string _statusText;
    private string _progressText;

    private static readonly string[] TrustedDotNetHosts;
    private static readonly RegistryView[] RegistryViews;
    private static readonly string[] DotNetRegistryKeys;
    private static readonly string[] DotNetInstallPaths;
    private readonly DelegateCommand _updateCommand;

    #endregion

    // Properties for UI binding
    public bool HasProblem
    {
        get => _hasProblem;
        set => Set(ref _hasProblem, value);
    }

    /// <summary>
    /// ProgressVisibility and UpdateButtonVisibility are computed from IsBusy and have no setters
    /// of their own. The setter must therefore announce them too; otherwise bound elements would
    /// keep their old visibility.
    /// </summary>
    public bool IsBusy
    {
        get => _isBusy;
        set
        {
            if (Set(ref _isBusy, value))
            {
                OnPropertyChanged(nameof(ProgressVisibility));
                OnPropertyChanged(nameof(UpdateButtonVisibility));
            }
        }
    }

    public double DownloadProgress
    {
        get => _downloadProgress;
        set => Set(ref _downloadProgress, value);
    }

    public string StatusText
    {
        get => _statusText;
        set => Set(ref _statusText, value);
    }

    public string ProgressText
    {
        get => _progressText;
        set => Set(ref _progressText, value);
    }

    public Visibility ProgressVisibility => IsBusy ? Visibility.Visible : Visibility.Collapsed;
    public Visibility UpdateButtonVisibility => ProgressVisibility != Visibility.Visible && HasProblem ? Visibility.Visible : Visibility.Hidden;
    public string MinimumVersionText => HasProblem ? $"{_minimumSupportedDotnet}" : ".NET is up to date";
    public DelegateCommand UpdateCommand => _updateCommand;
}
