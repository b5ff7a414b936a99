public class LoopHandling
{
}
