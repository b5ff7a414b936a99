public class RuntimeAsset
{
}
