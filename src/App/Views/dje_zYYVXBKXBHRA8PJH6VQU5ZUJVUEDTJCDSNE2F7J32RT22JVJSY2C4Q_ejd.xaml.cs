/*
 * Declares a sealed check box subtype that adds no members to CheckBox.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed class ToggleCheckBox2 : CheckBox
{
}
