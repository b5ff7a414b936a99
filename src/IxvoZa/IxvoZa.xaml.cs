namespace IxvoZa
{
    public partial class App : System.Windows.Application
    {
    }
}
