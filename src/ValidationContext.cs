/*
 * Read-only context holding a set of names, a calibration profile, hardware and tool manifest
 * entries, descriptive strings, and strict, verbose and skip-checks switches.
 */
using System.Collections.Generic;

internal sealed class ValidationContext
{
    private readonly HashSet<string> names;

    private readonly CalibrationProfile profile;

    private readonly HardwareInfo hardware;

    private readonly ToolManifestEntry tool;

    private readonly string title;

    private readonly string model;

    private readonly string version;

    private readonly string source;

    private readonly bool isStrict;

    private readonly bool isVerbose;

    private readonly bool skipChecks;
}
