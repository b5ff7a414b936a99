/*
 * Declares an empty WPF page type that has no members of its own.
 */
namespace App.Views
{
    using System.Windows.Controls;

    public sealed class ConfirmationPage3 : Page
    {
    }
}
