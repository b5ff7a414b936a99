/*
 * Captures, at one moment, the active power scheme, the AC power state, Windows version details
 * and the processor power settings. It also holds the processor driver, chipset package
 * information and a Failure message. Every property is init-only, so a snapshot cannot change
 * after it is created.
 */
using System;
using System.Collections.Generic;

internal sealed class PowerPlanSnapshot
{
    public string ValidationEnvironment { get; init; }

    public string ValidationScope { get; init; }

    /// <summary>
    /// ActivePowerScheme and IsAcPowered are nullable, so a snapshot may hold no value for them.
    /// </summary>
    public Guid? ActivePowerScheme { get; init; }

    public string ActivePowerSchemeName { get; init; }

    public bool? IsAcPowered { get; init; }

    public string WindowsProductName { get; init; }

    public string WindowsEdition { get; init; }

    public string WindowsDisplayVersion { get; init; }

    public string WindowsBuild { get; init; }

    public PowerSettingEntry MinimumProcessorState { get; init; }

    public PowerSettingEntry MaximumProcessorState { get; init; }

    public PowerSettingEntry BoostMode { get; init; }

    /// <summary>
    /// Unlike the other processor settings, the energy performance preference is kept as a list of
    /// entries.
    /// </summary>
    public IReadOnlyList<PowerSettingEntry> EnergyPerformancePreference { get; init; }

    public PowerSettingEntry CoreParkingMinimum { get; init; }

    public PowerSettingEntry CoreParkingMaximum { get; init; }

    public PowerSettingEntry HeterogeneousPolicy { get; init; }

    public ExecutionSpeedReport ProcessPowerThrottling { get; init; }

    public DriverInfo ProcessorDriver { get; init; }

    public string AmdChipsetPackage { get; init; }

    public string AmdChipsetPackageSource { get; init; }

    public string Failure { get; init; }
}
