public class ControlSet
{
}
