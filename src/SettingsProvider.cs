/*
 * View model subclass holding a read-only DeviceManager reference.
 */
using System.Collections.Concurrent;
using System.Text.Json;

internal sealed class SettingsProvider : SettingsViewModelBase
{
    private readonly DeviceManager deviceManager;
}
