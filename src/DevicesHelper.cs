public class DevicesHelper
{
    public class HH_Lib
    {
    }
}
