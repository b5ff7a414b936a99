public interface IDeclarationNode
{
}
