/// <summary>
/// Reader contract offering a readiness check, an untyped value read and a reset.
/// </summary>
internal interface ISensorReader
{
    bool IsReady();

    object ReadValue();

    void Reset();
}
