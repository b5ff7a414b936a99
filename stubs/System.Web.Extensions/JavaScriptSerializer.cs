// Stand-in for the JavaScriptSerializer of .NET Framework's System.Web.Extensions: the program names
// the type only.
namespace System.Web.Script.Serialization
{
    public class JavaScriptSerializer
    {
    }
}
