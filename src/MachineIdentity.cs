using System;

public static class MachineIdentity
{
    private static Guid machineId;
    private static int initialized;
}
