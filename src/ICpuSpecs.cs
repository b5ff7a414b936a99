public interface ICpuSpecs
{
}
