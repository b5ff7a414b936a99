public class LocationBase
{
}
