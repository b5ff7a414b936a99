namespace IxvoZa.Modules.AppFeatures.Core.Primitives
{
    public class StreamToggle
    {
    }
}
