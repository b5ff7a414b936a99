namespace App.Views
{
    /// <summary>
    /// The page that the settings screens derive from.
    /// </summary>
    public class PageBase : System.Windows.Controls.Page
    {
    }
}
