/*
 * Value type that groups a list of driver profiles with the active profile.
 */
using IxvoZa.Modules.AppFeatures.Core.Primitives;

#nullable enable

public struct PowerProfileSet {
    private readonly System.Collections.Generic.List<DriverProfile> profiles;
    private readonly DriverProfile activeProfile;

    /// <summary>
    /// Copying this struct copies only the list reference, so every copy shares the same List, and
    /// changes made through one copy show in all of them.
    /// </summary>
    public readonly System.Collections.Generic.List<DriverProfile> Profiles {
        get;
    }
}
