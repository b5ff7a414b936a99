public class MenuItemModel
{
}
