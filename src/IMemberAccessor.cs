internal interface IMemberAccessor
{
    void SetValue(object target, object value);
    object GetValue(object target);
}
