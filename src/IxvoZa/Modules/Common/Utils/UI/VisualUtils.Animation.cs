/*
 * Declares one more static brush field of the partial VisualUtils class.
 */
namespace IxvoZa.Modules.Common.Utils.UI;

using System.Windows.Media;

public partial class VisualUtils
{
    public static readonly SolidColorBrush inactiveColor2;
}
