public class dwv
{
}
