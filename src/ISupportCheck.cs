#nullable disable
public interface ISupportCheck
{
  bool IsSupported();
}
