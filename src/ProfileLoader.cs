/*
 * Loads saved profiles from a versioned document; the lock object is static, so every loader
 * instance shares it.
 */
#nullable enable

using System;
using System.Collections.Generic;

internal sealed class ProfileLoader
{
    private static readonly object syncRoot = new();
    private readonly string profilePath;

    private sealed class ProfileDocument
    {
        [SerializedName("version")]
        public int Version { get; set; }

        /// <summary>
        /// Profiles starts empty, so a document without that key still yields a list.
        /// </summary>
        [SerializedName("profiles")]
        public List<ScenarioInfo> Profiles { get; set; } = new();
    }
}
