public class AccessGroup
{
}
