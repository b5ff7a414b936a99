/*
 * Declares an internal static class with no members.
 */
using System.Security.Principal;
using System.Security.Cryptography;
using System.Windows;

internal static class ReportHelpers
{
}
