/*
 * Data shapes for community benchmark badges and for facet lists of CPUs, GPUs, RAM tiers and form
 * factors. Every array starts empty rather than null.
 */
namespace IxvoZa.Modules.PcBenchmark.Community
{
    internal sealed class CommunityBadge
    {
        public string Id
        {
            get;
            set;
        } = string.Empty;


        public string Name
        {
            get;
            set;
        } = string.Empty;


        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to a hex colour string, and Enabled defaults to true. Description, unlike the
        /// other strings, has no initializer and stays null until set.
        /// </summary>
        public string Color
        {
            get;
            set;
        } = "#ffb74d";


        public string IconHash
        {
            get;
            set;
        } = "";


        public bool Enabled
        {
            get;
            set;
        } = true;


        public bool Requestable
        {
            get;
            set;
        }

        public bool Deleted
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs an Id with a display Name; it is the element type of the CPU and GPU lists.
    /// </summary>
    internal sealed class CommunityFacet
    {
        public string Id
        {
            get;
            set;
        } = string.Empty;


        public string Name
        {
            get;
            set;
        } = string.Empty;

    }

    internal sealed class CommunityFacets
    {
        public CommunityFacet[] Cpus
        {
            get;
            set;
        } = new CommunityFacet[0];


        public CommunityFacet[] Gpus
        {
            get;
            set;
        } = new CommunityFacet[0];


        public string[] RamTiers
        {
            get;
            set;
        } = new string[0];


        public string[] FormFactors
        {
            get;
            set;
        } = new string[0];

    }
}
