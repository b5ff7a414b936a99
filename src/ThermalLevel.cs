public enum ThermalLevel
{
}
