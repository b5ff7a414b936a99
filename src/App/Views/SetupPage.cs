/*
 * Declares a page type holding one boolean flag, initially false.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class SetupPage : Page
    {
        bool isLoaded = false;
    }
}
