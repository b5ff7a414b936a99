using System.Collections.Generic;

internal sealed class ChildCollection : ContainerNode, IPackageHandler, IStoreBase
{
    private List<IStoreBase> children;
}
