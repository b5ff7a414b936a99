/// <summary>
/// TransformStepBase subclass that carries an internally writable product name.
/// </summary>
internal sealed class ProductInfo : TransformStepBase
{
    internal string productName;
}
