internal enum SpecialFolder
{
    ProgramFilesX86Directory = 0,
    LocalApplicationDataDirectory = 1,
    CommonApplicationDataDirectory = 2,
    HomeDirectory = 3,
    XDG_CONFIG_HOME = 4
}
