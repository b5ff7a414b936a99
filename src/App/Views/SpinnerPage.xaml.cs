/*
 * Page with rotatable gear and cog images, tracking elapsed time.
 */
namespace App.Views;

using System;
using System.Windows.Controls;

public sealed partial class SpinnerPage: Page {
    private TimeSpan elapsed;

    public SpinnerPage()
    {
        InitializeComponent();
    }
}
