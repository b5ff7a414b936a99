/*
 * Describes one graphics adapter as serialized data: its index, name, optional vendor and device
 * ids, dedicated and shared memory in bytes, a software flag, the driver and its display outputs.
 * Each property carries a SerializedName attribute that gives its snake_case key.
 */
using System;

using System.Collections.Generic;



internal sealed class GpuAdapterInfo
{
    private int index;

    private string name;

    private int? vendorId;

    private int? deviceId;

    private long? dedicatedBytes;

    private long? sharedBytes;

    private bool software;

    private string driver;

    private List<DisplayInfo2>? outputs;

    [SerializedName("index")]
    public int Index
    {
        get
        {
            return index;
        }

        set
        {
            index = value;
        }
    }

    [SerializedName("name")]
    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            // Name rejects null with ArgumentNullException, while the other reference-typed
            // properties accept null.
            name = value ?? throw new ArgumentNullException("value");
        }
    }

    [SerializedName("vendor_id")]
    public int? VendorId
    {
        get
        {
            return vendorId;
        }

        // Nullable, so an id that was never set stays distinct from an id of zero.
        set
        {
            vendorId = value;
        }
    }

    [SerializedName("device_id")]
    public int? DeviceId
    {
        get
        {
            return deviceId;
        }

        set
        {
            deviceId = value;
        }
    }

    [SerializedName("dedicated_bytes")]
    public long? DedicatedBytes
    {
        get
        {
            return dedicatedBytes;
        }

        // Sizes are counted in bytes, and null leaves a size unset rather than zero.
        set
        {
            dedicatedBytes = value;
        }
    }

    [SerializedName("shared_bytes")]
    public long? SharedBytes
    {
        get
        {
            return sharedBytes;
        }

        set
        {
            sharedBytes = value;
        }
    }

    [SerializedName("software")]
    public bool Software
    {
        get
        {
            return software;
        }

        set
        {
            software = value;
        }
    }

    [SerializedName("driver")]
    public string? Driver
    {
        get
        {
            return driver;
        }

        set
        {
            driver = value;
        }
    }

    [SerializedName("outputs")]
    public List<DisplayInfo2>? Outputs
    {
        get
        {
            return outputs;
        }

        set
        {
            // Null until a list is assigned; the given list is stored by reference, so later
            // changes to it show through this property.
            outputs = value;
        }
    }
}
