/*
 * Models the top-level JSON object whose "installed" array lists installed games.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GFinder.Launcher.Heroic.DTOs;

internal sealed record Root([property: JsonPropertyName("installed")] IReadOnlyList<InstalledGame> Installed);
