/*
 * Defines the data shapes this parser works with, and a per-instance cache. A BiosSettingBlock
 * holds one span of source lines: start and end positions, raw and parsed text pairs, option lines
 * and value-map entries. A SettingRecord holds a finished setting with category paths, allowed
 * values and lookup maps in both directions. A ParseManifest bundles source file metadata, a
 * ParseSummary of counts, warnings, the records and the raw blocks. The cache maps string keys to
 * a CachedFile, which holds a length and a list of settings.
 */
using System;
using System.Collections.Generic;

public sealed class BiosSettingsParser : IRemoteClient {
    private readonly object cacheLock = new object();
    /// <summary>
    /// Dictionary is not safe for concurrent writes, so shared access to fileCache needs a lock
    /// such as cacheLock.
    /// </summary>
    private readonly Dictionary<string, CachedFile> fileCache = new Dictionary<string, CachedFile>();

    private sealed class ValueMapEntry {
        public string Label { get; set; }
        public string RawValue { get; set; }
    }

    /// <summary>
    /// Index and line fields for the start and end are separate properties and nothing here derives
    /// one from the other, so each must be set on its own.
    /// </summary>
    private sealed class BiosSettingBlock {
        public int StartLineIndex { get; set; }
        public int StartLine { get; set; }
        public int EndLineIndex { get; set; }
        public int EndLine { get; set; }
        public string SetupQuestionLineRaw { get; set; }
        public string DisplayNameRaw { get; set; }
        public string DisplayNameParsed { get; set; }
        public string BiosShownValue { get; set; }
        public string HelpString { get; set; }
        public string FormSetTitle { get; set; }
        public string FormTitle { get; set; }
        public string Subtitle { get; set; }
        public string StableId { get; set; }
        public string TokenRaw { get; set; }
        public string TokenParsed { get; set; }
        public string OffsetRaw { get; set; }
        public string WidthRaw { get; set; }
        public string BiosDefaultRaw { get; set; }
        public string BiosDefaultParsed { get; set; }
        /// <summary>
        /// Known-ness is a separate flag, so readers should check it rather than infer it from
        /// whether BiosDefaultRaw or BiosDefaultParsed is empty.
        /// </summary>
        public bool HasKnownBiosDefault { get; set; }
        public string CurrentValueRaw { get; set; }
        public string CurrentValueParsed { get; set; }
        public bool HasKnownCurrentValue { get; set; }
        public string CurrentValueSource { get; set; }
        public int ValueLine { get; set; }
        /// <summary>
        /// Both lists have setters and no initializer, so they stay null until assigned.
        /// </summary>
        public List<ValueMapEntry> ValueMapEntries { get; set; }
        public List<OptionLine> Options { get; set; }
    }

    private sealed class ChoiceLabel {
        public string Label { get; set; }
    }

    private sealed class ParseManifest {
        public DateTime GeneratedAtUtc { get; set; }
        public string SourcePath { get; set; }
        public long SourceLength { get; set; }
        public DateTime SourceLastWriteUtc { get; set; }
        public ParseSummary Summary { get; set; }
        public List<string> Warnings { get; set; }
        public List<SettingRecord> ParsedSettings { get; set; }
        /// <summary>
        /// RawBlocks carries the unmerged blocks next to ParsedSettings, so one manifest holds both
        /// stages.
        /// </summary>
        public List<BiosSettingBlock> RawBlocks { get; set; }
    }

    private sealed class SettingSummary {
        public string DisplayName { get; set; }
        public string BiosShownValue { get; set; }
        public string CurrentValue { get; set; }
        public bool HasKnownCurrentValue { get; set; }
        /// <summary>
        /// Get-only with an initializer, so Options is never null and can only be filled, not
        /// replaced.
        /// </summary>
        public List<OptionValue> Options { get; } = new List<OptionValue>();
    }

    private sealed class ParseSummary {
        public int TotalLines { get; set; }
        public int BlocksFound { get; set; }
        public int SettingsProduced { get; set; }
        /// <summary>
        /// WarningsCount is stored apart from any warnings list, so whoever fills it must keep the
        /// two in step.
        /// </summary>
        public int WarningsCount { get; set; }
        public int SettingsWithOptions { get; set; }
        public int SettingsWithKnownBiosDefault { get; set; }
        public int UnresolvedCurrentWithOptions { get; set; }
    }

    private sealed class OptionLine {
        public string Code { get; set; }
        public string Value { get; set; }
        public int LineIndex { get; set; }
        public int Line { get; set; }
        public string RawLine { get; set; }
        public bool IsSelectedByStar { get; set; }
    }

    /// <summary>
    /// Length is kept next to the cached settings so a stored entry can be compared against a
    /// file's current size.
    /// </summary>
    private sealed class CachedFile {
        public long Length { get; set; }
        public List<BiosSetting2> Settings { get; set; }
    }

    private sealed class SettingRecord {
        public string Key { get; set; }
        public string Token { get; set; }
        public string DisplayName { get; set; }
        public string BiosShownValue { get; set; }
        public string Description { get; set; }
        public string StableId { get; set; }
        public string CurrentValue { get; set; }
        public bool HasKnownCurrentValue { get; set; }
        public string CurrentValueSource { get; set; }
        public string BiosDefaultValue { get; set; }
        public bool HasKnownBiosDefault { get; set; }
        public string OffsetRaw { get; set; }
        public string WidthRaw { get; set; }
        public string FormSetTitle { get; set; }
        public string FormTitle { get; set; }
        public string Subtitle { get; set; }
        public string CategoryPath { get; set; }
        public string CategoryNodePath { get; set; }
        public int OrderIndex { get; set; }
        public List<string> AllowedValues { get; set; }
        /// <summary>
        /// In a dictionary keyed by display label, two raw values sharing one label can map back to
        /// only one of them.
        /// </summary>
        public Dictionary<string, string> ValueDisplayToRawMap { get; set; }
        public Dictionary<string, string> ValueRawToDisplayMap { get; set; }
    }

    private sealed class OptionValue {
        public string Value { get; set; }
    }

    private sealed class ParseDiagnostic {
        private string code;
        private string message;
        private string detail;
        private int line;
        private int column;
    }
}
