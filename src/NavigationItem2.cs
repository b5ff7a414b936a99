/// <summary>
/// One step of a path through the settings categories: the category's id and title.
/// </summary>
public class NavigationItem2
{
    public string Id { get; set; }

    public string Title { get; set; }
}
