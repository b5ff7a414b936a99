public class ProfileSelectionModel
{
}
