public class ProfileEditorViewModel
{
}
