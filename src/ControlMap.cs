public class ControlMap
{
}
