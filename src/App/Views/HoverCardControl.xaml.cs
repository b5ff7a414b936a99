/*
 * Code-behind for a hover card that keeps the last enter and leave times, each with its own lock
 * object.
 */
using System;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class HoverCardControl : UserControl
    {
        /// <summary>
        /// Guards _lastEnter, separately from the leave pair.
        /// </summary>
        private readonly object _enterLock;
        private DateTime _lastEnter;
        private readonly object _leaveLock;
        private DateTime _lastLeave;

        public HoverCardControl()
        {
            InitializeComponent();
        }
    }
}
