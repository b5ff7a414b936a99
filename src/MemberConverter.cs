public class MemberConverter
{
}
