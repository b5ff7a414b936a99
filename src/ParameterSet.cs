/*
 * Gathers one hardware tuning parameter set: identity strings, the hardware and tool it belongs
 * to, eleven named MonitorProfile fields, defaults, and dictionaries indexing profiles by name, by
 * key and by TuningParameter. Every field except summary is readonly, so the set is fixed once
 * constructed and only summary can change afterwards. Scalar is an init-only nullable profile kept
 * apart from the named ones.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows;
using System.Windows.Threading;
using Material.Icons;
using Microsoft.Win32;
using Process = System.Diagnostics.Process;
using Buffer = System.Buffer;
using WpfOrientation = System.Windows.Controls.Orientation;

internal sealed class ParameterSet
{
    private readonly string name;
    private readonly HardwareInfo hardware;
    private readonly ToolManifestEntry tool;
    private readonly string key;
    private readonly string label;
    private readonly string version;
    private readonly string vendor;
    private readonly string model;
    private readonly bool isDefault;
    private readonly MonitorProfile frequencyProfile;
    private readonly MonitorProfile voltageProfile;
    private readonly MonitorProfile currentProfile;
    private readonly MonitorProfile powerProfile;
    private readonly MonitorProfile thermalProfile;
    private readonly MonitorProfile timingProfile;
    private readonly MonitorProfile fanProfile;
    private readonly MonitorProfile clockProfile;
    private readonly MonitorProfile limitProfile;
    private readonly MonitorProfile boostProfile;
    private readonly MonitorProfile offsetProfile;
    private readonly DefaultValues defaults;
    /// <summary>
    /// These lookups are separate read-only views, so holders of them have no way to add entries
    /// through them.
    /// </summary>
    private readonly IReadOnlyDictionary<string, MonitorProfile> profilesByName;
    private readonly IReadOnlyDictionary<string, MonitorProfile> profilesByKey;
    private readonly IReadOnlyDictionary<string, DefaultValues> defaultsByName;
    private readonly IReadOnlyList<ProfileStep> steps;
    /// <summary>
    /// The only field without readonly, so it can be reassigned after construction.
    /// </summary>
    private string summary;
    private readonly IReadOnlyDictionary<TuningParameter, MonitorProfile> profilesByParameter;

    /// <summary>
    /// Nullable and init-only, so it remains null when no scalar profile is supplied at
    /// initialization.
    /// </summary>
    public MonitorProfile? Scalar { get; init; }

    public string Version => this.version;

    /// <summary>
    /// A set whose steps were never run is a preview only.
    /// </summary>
    public bool IsPreview() => this.steps == null || this.steps.Count == 0;

    public string CreateSummary() => this.summary ??= string.Join(" ", new[] { this.label ?? this.name, this.vendor, this.model, this.version }.Where(x => !string.IsNullOrWhiteSpace(x)));
}
