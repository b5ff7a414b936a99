/*
 * Lets markup assign a theme URI; the write-only setter forwards it to Source, which loads that
 * dictionary.
 */
using System;
using System.Windows;

namespace App.Views
{
    public sealed class ThemeResourceDictionary : ResourceDictionary
    {
        public Uri ThemeSourceUri
        {
            set
            {
                this.Source = value;
            }
        }
    }
}
