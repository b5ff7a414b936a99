/*
 * Static class exposing one public, read-only array of Type objects.
 */
using System;

internal static class ReflectionHelper
{
    public static readonly Type[] Types;
}
