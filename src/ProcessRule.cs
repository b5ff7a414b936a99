public class ProcessRule
{
}
