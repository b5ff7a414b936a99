public class PinningOptions
{
}
