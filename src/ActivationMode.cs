public enum ActivationMode
{
}
