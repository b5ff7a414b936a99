public class MotherboardInfo
{
}
