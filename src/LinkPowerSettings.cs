/*
 * Holds link settings: downstream and upstream speeds, plus three lists of PingSample. Each member
 * is written under a short key from its SerializedName attribute, and public setters let a
 * deserializer fill them. The lists start as null.
 */
using System.Collections.Generic;

internal sealed class LinkPowerSettings
{
    private double _DownstreamSpeed;
    private double _UpstreamSpeed;
    private List<PingSample> _UpstreamLowPower;
    private List<PingSample> _DownstreamPower;
    private List<PingSample> _UpstreamPower;

    /// <summary>
    /// Stored data is matched by these short keys, so renaming a key would stop older files from
    /// reading into that property.
    /// </summary>
    [SerializedName("DS")]
    public double DownstreamSpeed { get => this._DownstreamSpeed; set => this._DownstreamSpeed = value; }

    [SerializedName("US")]
    public double UpstreamSpeed { get => this._UpstreamSpeed; set => this._UpstreamSpeed = value; }

    [SerializedName("ULP")]
    public List<PingSample> UpstreamLowPower { get => this._UpstreamLowPower; set => this._UpstreamLowPower = value; }

    [SerializedName("DP")]
    public List<PingSample> DownstreamPower { get => this._DownstreamPower; set => this._DownstreamPower = value; }

    [SerializedName("UP")]
    public List<PingSample> UpstreamPower { get => this._UpstreamPower; set => this._UpstreamPower = value; }
}
