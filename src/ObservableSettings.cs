public class ObservableSettings
{
}
