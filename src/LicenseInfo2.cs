public sealed class LicenseInfo2
{
    private string additionalLicenseTerms;
    private string copyright;
    private string copyrightUri;
    private string privacyPolicy;
    private string privacyPolicyUri;
    private string tou;
    private string touUri;

    [SerializedName("AdditionalLicenseTerms")]
    public string AdditionalLicenseTerms
    {
        get => additionalLicenseTerms;
        set => additionalLicenseTerms = value;
    }

    [SerializedName("Copyright")]
    public string Copyright
    {
        get => copyright;
        set => copyright = value;
    }

    [SerializedName("CopyrightUri")]
    public string CopyrightUri
    {
        get => copyrightUri;
        set => copyrightUri = value;
    }

    [SerializedName("PrivacyPolicy")]
    public string PrivacyPolicy
    {
        get => privacyPolicy;
        set => privacyPolicy = value;
    }

    [SerializedName("PrivacyPolicyUri")]
    public string PrivacyPolicyUri
    {
        get => privacyPolicyUri;
        set => privacyPolicyUri = value;
    }

    [SerializedName("Tou")]
    public string Tou
    {
        get => tou;
        set => tou = value;
    }

    [SerializedName("TouUri")]
    public string TouUri
    {
        get => touUri;
        set => touUri = value;
    }
}
