public class ConstructionOption
{
}
