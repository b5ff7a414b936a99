/*
 * Holds settings for one executable for binding: a debugger string, an optional numeric global
 * flag, three option objects and a bool flag. Each of these setters stores the value and notifies
 * only when it differs from the current one. The class has no methods of its own and relies on
 * NotifyingModel's OnPropertyChanged.
 */
using System;

namespace App.Views
{
    public sealed class ImageFileExecutionOptions : NotifyingModel
    {
        private string debugger;
        private string originalDebugger;
        /// <summary>
        /// This is nullable, so "no value" stays distinct from a flag value of 0.
        /// </summary>
        private ulong? globalFlag;
        private MitigationOptions mitigations;
        private SilentExitOptions silentExit;
        private PerfSettings perfOptions;
        private bool isFromWow6432Node;

        /// <summary>
        /// A plain auto property: assigning it raises no change notification, unlike the properties
        /// below.
        /// </summary>
        public string ExecutableName { get; set; }

        public string Debugger
        {
            get
            {
                return this.debugger;
            }
            set
            {
                if (this.debugger != value)
                {
                    this.debugger = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public ulong? GlobalFlag
        {
            get
            {
                return this.globalFlag;
            }
            set
            {
                // The comparison is lifted over nullable values: null to 0 counts as a change and
                // notifies, while null to null does not.
                if (this.globalFlag != value)
                {
                    this.globalFlag = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public MitigationOptions Mitigations
        {
            get
            {
                return this.mitigations;
            }
            set
            {
                // object.Equals defers to the option object's own Equals, which, for a class
                // without an override, means the same reference.
                if (!object.Equals(this.mitigations, value))
                {
                    this.mitigations = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public SilentExitOptions SilentExit
        {
            get
            {
                return this.silentExit;
            }
            set
            {
                if (!object.Equals(this.silentExit, value))
                {
                    this.silentExit = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public PerfSettings PerfOptions
        {
            get
            {
                return this.perfOptions;
            }
            set
            {
                if (!object.Equals(this.perfOptions, value))
                {
                    this.perfOptions = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IsFromWow6432Node
        {
            get
            {
                return this.isFromWow6432Node;
            }
            set
            {
                if (this.isFromWow6432Node != value)
                {
                    this.isFromWow6432Node = value;
                    this.OnPropertyChanged();
                }
            }
        }
    }
}
