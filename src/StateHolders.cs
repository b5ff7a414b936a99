internal static class StateHolders
{
}
