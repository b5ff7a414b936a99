public class PairProducer
{
}
