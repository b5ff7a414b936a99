public enum hpn
{
    None,
}
