/*
 * One public, mutable static list of names shared across the process.
 */
using System.Collections.Generic;

internal sealed class NameRegistry
{
    public static List<string> Names;
}
