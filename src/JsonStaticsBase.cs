public class JsonStaticsBase
{
}
