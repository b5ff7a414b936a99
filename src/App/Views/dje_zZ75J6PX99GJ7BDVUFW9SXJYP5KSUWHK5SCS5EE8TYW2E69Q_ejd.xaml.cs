/*
 * Declares a user control that exposes a single internal items list.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed class StatusPanel2 : UserControl
{
    internal ItemsControl EntryList;
}
