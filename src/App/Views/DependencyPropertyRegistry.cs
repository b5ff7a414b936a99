/*
 * Holds four DependencyProperty identifiers as static readonly fields. HookedProperty and
 * SyncingProperty are private, while IsActiveProperty and ActiveValueProperty are public.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
  internal static class DependencyPropertyRegistry
  {
    private static readonly DependencyProperty HookedProperty;
    private static readonly DependencyProperty SyncingProperty;
    public static readonly DependencyProperty IsActiveProperty;
    public static readonly DependencyProperty ActiveValueProperty;
  }
}
