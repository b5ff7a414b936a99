public class AssetBundle
{
}
