public class LabelValue
{
}
