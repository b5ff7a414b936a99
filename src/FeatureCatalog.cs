/*
 * Groups feature entries by category in a dictionary, and also keeps a flat Features list, a
 * loaded flag and a progress value.
 */
using System.Collections.Generic;

internal sealed class FeatureCatalog
{
    private Dictionary<string, List<ProcessStateInfo>> _featuresByCategory;
    private bool _loaded;
    private double _progress;

    public List<ProcessStateInfo> Features { get; set; }
}
