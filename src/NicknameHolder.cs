/// <summary>
/// Carries one nickname string under the serialized field name "nickname".
/// </summary>
internal sealed class NicknameHolder {

    [SerializedName( "nickname" )]
    public string Nickname { get; set; }
}
