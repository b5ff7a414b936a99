/*
 * A static class that declares no members and holds no state.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

internal static class PageLoader2
{
}
