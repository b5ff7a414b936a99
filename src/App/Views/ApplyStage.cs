/*
 * Stages of applying a change; None = 0 is the default.
 */
namespace App.Views
{
    internal enum ApplyStage
    {
        None = 0,
        BeforeDispatch = 1,
        DuringApply = 2,
        DuringValidation = 3
    }
}
