public class Fingerprint2
{
}
