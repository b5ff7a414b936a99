public class ayl
{
}
