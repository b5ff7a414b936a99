internal sealed partial class MemberReference : IMemberAccessor
{
    /// <summary>
    /// The reflected member this accessor wraps; it is readonly, so it stays fixed once
    /// constructed.
    /// </summary>
    private readonly System.Reflection.MemberInfo member;
}
