public interface IHardwareProvider
{
}
