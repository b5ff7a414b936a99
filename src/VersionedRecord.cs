/*
 * Record holding packed flags, a report value, a Snowflake id, creation and update times, and a
 * fingerprint.
 */
using System;

[Flag]
internal sealed class VersionedRecord
{
    private PackedFlags flags;

    private ReportWriter report;

    private Snowflake id;

    private DateTimeOffset createdAt;

    private DateTimeOffset updatedAt;

    private Fingerprint fingerprint;
}
