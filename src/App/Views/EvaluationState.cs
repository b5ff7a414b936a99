/*
 * Three evaluation states; NotEvaluated comes first, so it is the default.
 */
namespace App.Views;

internal enum EvaluationState
{
    NotEvaluated,
    Passed,
    FailedClosed
}
