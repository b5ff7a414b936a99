/*
 * Holds the state of a multi-step startup dialog, including its steps, current step index, busy
 * flag, two images with loaded flags and an animation duration, and exposes three commands for
 * binding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using App.Views;

internal sealed class StartupDialog {
    private StartupState state;
    private List<StartupStep> steps;
    private DelegateCommand redButton;
    private DelegateCommand mainButton;
    private DelegateCommand backButton;
    private int currentStepIndex;
    private bool isBusy;
    private Image firstImage;
    private bool firstImageLoaded;
    private Image secondImage;
    private bool secondImageLoaded;
    private TimeSpan animationDuration;

    public StartupDialog() {
        // The back command ignores its parameter and hands navigation to the shared PageNavigator
        // instance.
        backButton = new DelegateCommand(_ => PageNavigator.Instance.GoBack());
    }

    public DelegateCommand RedButton => redButton;

    public DelegateCommand MainButton => mainButton;

    public DelegateCommand BackButton => backButton;
}
