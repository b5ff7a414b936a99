/*
 * Data shapes for remote repair rules. A rule carries schema and revision numbers, Windows build
 * limits, an app version floor, an architecture list, a condition to check and the actions to
 * apply. RepairCondition refers back to itself through its All and Any arrays, so a check can form
 * a tree of any depth.
 */
using System;

namespace IxvoZa.RemoteRepairContract
{
    internal sealed class RepairAction
    {
        public string? Kind { get; set; }

        public string? Path { get; set; }

        public string? Name { get; set; }

        public string? View { get; set; }

        public string? ValueType { get; set; }

        public string? Value { get; set; }
    }

    internal sealed class RepairCondition
    {
        /// <summary>
        /// All and Any hold child conditions for nested groups, while Kind, Path, Name, View,
        /// Operator and Value describe a single test.
        /// </summary>
        public RepairCondition[]? All { get; set; }

        public RepairCondition[]? Any { get; set; }

        public string? Kind { get; set; }

        public string? Path { get; set; }

        public string? Name { get; set; }

        public string? View { get; set; }

        public string? Operator { get; set; }

        public string? Value { get; set; }
    }

    internal sealed class RepairRule
    {
        public int SchemaVersion { get; set; }

        public string? Id { get; set; }

        public long Revision { get; set; }

        public string? Name { get; set; }

        public string? Description { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// The build bounds are plain ints and default to 0 when absent.
        /// </summary>
        public int MinWindowsBuild { get; set; }

        public int MaxWindowsBuild { get; set; }

        /// <summary>
        /// Unlike the integer build bounds, the app version is stored as text.
        /// </summary>
        public string? MinAppVersion { get; set; }

        public string[]? Architectures { get; set; }

        public bool RequiresRestart { get; set; }

        public RepairCondition? Check { get; set; }

        public RepairAction[]? Actions { get; set; }
    }
}
