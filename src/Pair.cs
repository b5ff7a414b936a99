public class Pair<TFirst, TSecond>
{
}
