public class DriverSession
{
}
