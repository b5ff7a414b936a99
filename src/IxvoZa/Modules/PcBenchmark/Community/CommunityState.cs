/*
 * Plain mutable data holders for the benchmark's community features: a state snapshot with a
 * revision, feature settings and badges; a user's own request and contact status; and search
 * criteria. The classes carry no logic. Nullable members stay null when no value is given, and the
 * bool flags default to false.
 */
namespace IxvoZa.Modules.PcBenchmark.Community
{
    internal sealed class CommunityState
    {
        public string? Revision { get; set; }
        public CommunitySettings? Settings { get; set; }
        public CommunityBadge[]? Badges { get; set; }
    }

    internal sealed class CommunitySettings
    {
        public bool BadgesVisible { get; set; }
        /// <summary>
        /// Requests, contacts and filters each have an on flag and a matching RequireProFor flag,
        /// while badges have only a visibility flag.
        /// </summary>
        public bool RequestsEnabled { get; set; }
        public bool RequireProForRequests { get; set; }
        public bool ContactsVisible { get; set; }
        public bool ContactsEditingEnabled { get; set; }
        public bool RequireProForContacts { get; set; }
        public bool FiltersEnabled { get; set; }
        public bool RequireProForFilters { get; set; }
    }

    internal sealed class CommunityRequest
    {
        public string? Code { get; set; }
        public string? Status { get; set; }
        public string? Decision { get; set; }
        public string? ContactsText { get; set; }
        public string[]? BadgeIds { get; set; }
    }

    internal sealed class CommunityOwnStatus
    {
        /// <summary>
        /// Request stays null when there is no request, and the ContactsText and BadgeIds here are
        /// kept apart from the request's own fields.
        /// </summary>
        public CommunityRequest? Request { get; set; }
        public string? ContactsText { get; set; }
        public bool ContactsHidden { get; set; }
        public string[]? BadgeIds { get; set; }
    }

    internal sealed class CommunitySearch
    {
        public string? MeasurementProfileId { get; set; }
        public string? Generation { get; set; }
        /// <summary>
        /// Page and PageSize are 0 unless they are assigned.
        /// </summary>
        public int Page { get; set; }
        public int PageSize { get; set; }
        public string? Cpu { get; set; }
        public string? Gpu { get; set; }
        public string? Nickname { get; set; }
        public bool ExactNickname { get; set; }
        public string? RamTier { get; set; }
        public string? FormFactor { get; set; }
        public bool HasRamTimings { get; set; }
        public bool HasContacts { get; set; }
        public bool HasAnyBadge { get; set; }
        public string[]? BadgeIds { get; set; }
        /// <summary>
        /// The score bounds are nullable, so an unset bound can be told apart from a bound of 0.
        /// </summary>
        public double? MinScore { get; set; }
        public double? MaxScore { get; set; }
    }
}
