/*
 * Holds two static read-only regular expressions, primary and secondary, together with a small
 * nested class that pairs a Guid with a name.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using App.Views;
using Material.Icons;

public static class RegexHelpers
{
    /// <summary>
    /// Mutable pair with no validation: Name may be null, and Id keeps its default value until it
    /// is assigned.
    /// </summary>
    public sealed class NamedGuid
    {
        private System.Guid id;

        private string name;

        public System.Guid Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
    }

    private static readonly System.Text.RegularExpressions.Regex primaryPattern;

    private static readonly System.Text.RegularExpressions.Regex secondaryPattern;
}
