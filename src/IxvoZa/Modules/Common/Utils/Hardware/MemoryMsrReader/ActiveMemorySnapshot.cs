/*
 * Records one memory timing snapshot, with serialized names given by SerializedName and source,
 * reason and DDR generation marked optional. Status starts as "unavailable" and, with Reason,
 * stays writable after creation; the other properties are init-only. ChannelsOnly carries no
 * SerializedName, and Channels starts as an empty list.
 */
using System;
using System.Collections.Generic;

namespace IxvoZa.Modules.Common.Utils.Hardware.MemoryMsrReader
{
    [HardwareTarget(HardwareKind.Memory)]
    internal sealed class ActiveMemorySnapshot
    {
        internal bool ChannelsOnly { get; init; }

        [SerializedName("captured_utc")]
        public DateTimeOffset CapturedUtc
        {
            get;
            init;
        }

        [SerializedName("status")]
        public string Status
        {
            get;
            set;
        } = "unavailable";


        [SerializedName("source", Precision = EntrySource.Optional)]
        public string Source
        {
            get;
            init;
        }

        [SerializedName("reason", Precision = EntrySource.Optional)]
        public string Reason
        {
            get;
            set;
        }

        [SerializedName("ddr_generation", Precision = EntrySource.Optional)]
        public string DdrGeneration
        {
            get;
            init;
        }

        [SerializedName("channels")]
        public List<MemoryChannelTimings> Channels
        {
            get;
            init;
        } = new List<MemoryChannelTimings>();

    }
}
