/// <summary>
/// Holds platform limits as serialized data: the highest tested value, a minimum version and an
/// optional platform name, each under a SerializedName key matching its property name.
/// </summary>
public sealed class PlatformLimits
{
    private long maxTested;

    private long minVersion;

    private string? platformName;

    [SerializedName("MaxTested")]
    public long MaxTested
    {
        get
        {
            return maxTested;
        }

        set
        {
            if (maxTested != value)
            {
                maxTested = value;
            }
        }
    }

    [SerializedName("MinVersion")]
    public long MinVersion
    {
        get
        {
            return minVersion;
        }

        set
        {
            if (minVersion != value)
            {
                minVersion = value;
            }
        }
    }

    [SerializedName("PlatformName")]
    public string? PlatformName
    {
        get
        {
            return platformName;
        }

        set
        {
            // Strings are compared by value, so assigning an equal name leaves the field as it is;
            // null is accepted.
            if (platformName != value)
            {
                platformName = value;
            }
        }
    }
}
