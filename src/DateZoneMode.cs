public enum DateZoneMode
{
}
