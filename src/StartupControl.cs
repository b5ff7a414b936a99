/// <summary>
/// The startup section of the process monitor page (a plain control: nothing in the code fills it).
/// </summary>
public class StartupControl : System.Windows.Controls.Control
{
}
