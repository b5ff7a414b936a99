/*
 * Three power plan modes; None is zero and so the default.
 */
using System.Collections.Concurrent;

internal enum PowerPlanMode
{
    None = 0,
    PowerMode = 1,
    EppTemporaryScheme = 2
}
