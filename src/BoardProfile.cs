public class BoardProfile
{
}
