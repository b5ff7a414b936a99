public class SourceFile
{
}
