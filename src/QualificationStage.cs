internal enum QualificationStage
{
    ProtocolKnown = 0,
    SourceQualified = 1,
    TelemetryQualified = 2,
    RuntimeHardwareQualified = 3,
    RepresentativeHardwareCorroborated = 4,
    ProtocolTransferQualified = 5,
    ProductEnabled = 6,
    AutoTuneEligible = 7,
    StartupEligible = 8,
    BiosPersistenceQualified = 9
}
