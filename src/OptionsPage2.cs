public class OptionsPage2
{
}
