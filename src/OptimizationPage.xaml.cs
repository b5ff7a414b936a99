/*
 * Holds the state a profile wizard view binds to: pages that can be toggled, the profile name,
 * visibility for the buttons, the main area and the animation, and a status line made of text,
 * brush and opacity. The apply and move-to-optimization-page commands are get-only, so they are
 * fixed once the object is built. Every settable property only stores its value in a private
 * field.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

#pragma warning disable 1591

internal sealed class ProfileWizardViewModel : NotifyingModel
{
    private readonly ItemViewModel _item;

    /// <summary>
    /// Settable, so the whole collection can be replaced as well as edited in place.
    /// </summary>
    public ObservableCollection<ToggleItem> Pages { get; set; }
    private string _profileNameText;
    private Visibility _buttonsVisibility;
    public string ProfileName
    {
        get { return _profileNameText; }
        set
        {
            _profileNameText = value;
        }
    }
    public Visibility ButtonsVisibility
    {
        get { return _buttonsVisibility; }
        set
        {
            _buttonsVisibility = value;
        }
    }
    public DelegateCommand ApplyCommand { get; }
    public DelegateCommand MoveToOptimizationPage { get; }
    private string _statusText;
    private SolidColorBrush _statusColor;
    private double _statusOpacity;
    /// <summary>
    /// Separate from the status opacity, so the two can be set independently.
    /// </summary>
    private double _animationOpacity;
    private Visibility _animationVisibility;
    private Visibility _mainVisibility;

    public string StatusText
    {
        get => _statusText;
        set
        {
            _statusText = value;
        }
    }

    public SolidColorBrush StatusColor
    {
        get => _statusColor;
        set
        {
            _statusColor = value;
        }
    }

    public double StatusOpacity
    {
        get => _statusOpacity;
        set
        {
            _statusOpacity = value;
        }
    }
    public double AnimationOpacity
    {
        get => _animationOpacity;
        set
        {
            _animationOpacity = value;
        }
    }
    public Visibility AnimationVisibility
    {
        get => _animationVisibility;
        set
        {
            _animationVisibility = value;
        }
    }
    public Visibility MainVisibility
    {
        get => _mainVisibility;
        set
        {
            _mainVisibility = value;
        }
    }
}
