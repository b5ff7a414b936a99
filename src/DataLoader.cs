public class DataLoader
{
}
