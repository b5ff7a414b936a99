public class CreationOption
{
}
