public interface IPackageView
{
}
