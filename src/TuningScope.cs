public enum TuningScope
{
}
