public class KeyBindingViewModel
{
}
