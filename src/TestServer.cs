/*
 * Test server row with city, country, IP and port. Ping is held as a string, and the icon can only
 * be read.
 */
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

internal sealed class TestServer : NotifyingModel
{
    private string city;
    private string country;
    private BitmapSource icon;
    private string ip;
    private int port;
    private string ping;

    public string City { get; set; }

    public string Country { get; set; }

    public BitmapSource Icon { get; }

    public string IP { get; set; }

    public int Port { get; set; }

    public string Ping { get; set; }
}
