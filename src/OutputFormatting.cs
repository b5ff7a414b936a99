public class OutputFormatting
{
}
