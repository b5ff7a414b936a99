public class ControlId
{
}
