public class hkh
{
}
