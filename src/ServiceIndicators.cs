/*
 * Groups service indicators. Each indicator has a name, a red flag, a list of service names and a
 * Material icon, and an indicator set holds a list of indicators under Apps.
 */
using System.Collections.Generic;



public sealed class ServiceIndicators
{
    public sealed class ServiceIndicator
    {
        private string name;

        private bool isRed;

        /// <summary>
        /// Null until a list is assigned; Services hands out this same list, so callers adding to
        /// it change the indicator's own list.
        /// </summary>
        private List<string>? services;

        private Material.Icons.MaterialIconKind icon;

        public bool IsRed
        {
            get
            {
                return isRed;
            }

            set
            {
                isRed = value;
            }
        }

        public List<string> Services
        {
            get
            {
                return services;
            }

            set
            {
                services = value;
            }
        }

        public Material.Icons.MaterialIconKind Icon
        {
            get
            {
                return icon;
            }

            set
            {
                // Stores the icon only when it differs, so assigning the same kind again is a
                // no-op.
                if (icon != value)
                {
                    icon = value;
                }
            }
        }
    }

    public sealed class ServiceIndicatorSet
    {
        private List<ServiceIndicator>? apps;

        public List<ServiceIndicator> Apps
        {
            get
            {
                return apps;
            }

            set
            {
                apps = value;
            }
        }
    }
}
