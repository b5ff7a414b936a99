/*
 * Static state for registry access: one shared root RegistryKey and four nullable Boolean flags,
 * each null until a value is assigned.
 */
using System;
using System.Collections.Concurrent;
using System.Text.Json;

internal sealed class RegistryHelpers
{
    private static Microsoft.Win32.RegistryKey rootKey;
    private static System.Nullable<bool> cachedFlag1;
    private static System.Nullable<bool> cachedFlag2;
    private static System.Nullable<bool> cachedFlag3;
    private static System.Nullable<bool> cachedFlag4;
}
