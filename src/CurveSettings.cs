public class CurveSettings
{
}
