/*
 * Describes one parameter as init-only values given once in an object initializer: its encoding
 * kind, variable, Guid string, display format, width, unit and option labels. It also holds a base
 * token and offset with their strides, plus core and sample counts. No code here derives anything
 * from them.
 */
using System.Collections.Generic;

internal sealed class ParameterSpec
{
    public App.Views.IntegerEncoding Kind
    {
        get;
        init;
    }

    public string Variable
    {
        get;
        init;
    }

    public string Guid
    {
        get;
        init;
    }

    public string DisplayFormat
    {
        get;
        init;
    }

    public long BaseToken
    {
        get;
        init;
    }

    public long BaseOffset
    {
        get;
        init;
    }

    public long TokenStride
    {
        get;
        init;
    }

    public long OffsetStride
    {
        get;
        init;
    }

    public int CoreCount
    {
        get;
        init;
    }

    public string Width
    {
        get;
        init;
    }

    public string Unit
    {
        get;
        init;
    }

    public int SampleCount
    {
        get;
        init;
    }

    public IReadOnlyList<string> OptionLabels
    {
        get;
        init;
    }
}
