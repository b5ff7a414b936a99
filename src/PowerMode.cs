/// <summary>
/// Tells AC from DC power; AcPower is zero and so the default.
/// </summary>
internal enum PowerMode
{
    AcPower,
    DcPower
}
