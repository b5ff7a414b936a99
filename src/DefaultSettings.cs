/*
 * Settings holder with a static minimum version, two path validators, a lock object and a set of
 * known names.
 */
using System;
using System.Collections.Generic;

internal sealed class DefaultSettings
{
    private static readonly Version minimumVersion;

    private readonly IPathValidator primaryValidator;

    private readonly IPathValidator secondaryValidator;

    private readonly object syncRoot;

    private readonly HashSet<string> knownNames;
}
