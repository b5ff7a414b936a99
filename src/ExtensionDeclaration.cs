public class ExtensionDeclaration
{
}
