/*
 * Code-behind for a countdown control that holds a cancellation source and a running flag.
 */
using System.Threading;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class CountdownControl : UserControl
    {
        /// <summary>
        /// Static, so this one flag is shared by every instance of the control.
        /// </summary>
        private static bool _isRunning;
        private CancellationTokenSource _cancellation;

        public CountdownControl()
        {
            InitializeComponent();
        }
    }
}
