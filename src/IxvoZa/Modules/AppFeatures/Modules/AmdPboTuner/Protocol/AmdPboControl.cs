/*
 * Names the eight tuning controls, from the power limits through all-core and per-core curve
 * offsets.
 */
namespace IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol
{
    internal enum AmdPboControl
    {
        Ppt,
        Tdc,
        Edc,
        ThermalLimit,
        Scalar,
        BoostOverride,
        CurveOptimizerAllCore,
        CurveOptimizerPerCore
    }
}
