public class axa
{
}
