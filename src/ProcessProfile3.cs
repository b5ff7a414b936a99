public class ProcessProfile3
{
}
