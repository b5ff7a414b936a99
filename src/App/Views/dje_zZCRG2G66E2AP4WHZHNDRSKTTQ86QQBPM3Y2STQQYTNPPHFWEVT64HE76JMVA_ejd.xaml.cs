/*
 * Declares an empty sealed WPF page that adds nothing to Page.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed class AboutPage : Page
{
}
