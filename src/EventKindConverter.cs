public class EventKindConverter
{
}
