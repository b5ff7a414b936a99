/*
 * Keeps one static list of icon entries. Each entry pairs a target Type, a name, a drawing image
 * and an Action.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Media;

internal sealed class IconLibrary
{
    private static List<IconEntry> icons;

    public sealed class IconEntry
    {
        private Type targetType;
        private string name;
        private DrawingImage icon;
        private Action action;

        public string Name { get; set; }

        public DrawingImage Icon { get; set; }
    }
}
