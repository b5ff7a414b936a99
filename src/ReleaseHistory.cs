/// <summary>
/// Declares a mutable profile entry with name, path and enabled flag, plus an apply-reason enum.
/// </summary>
internal sealed class ProfileEntry2
{
	private string name;

	private string path;

	private bool isEnabled;
}
internal enum ProfileApplyReason
{
	UserEdit,
	ProgrammaticRefresh,
	ProfileLoad,
	StartupRestore,
	AcceptedRuntimeResult
}
