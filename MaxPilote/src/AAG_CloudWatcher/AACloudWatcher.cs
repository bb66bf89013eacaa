/*
 * Declares COM-interop enums for rain and wind readings, each numbered 0 to 3 with an unknown
 * state first, and tagged so the runtime can match them to equivalent declarations of the same
 * type.
 */
using System;
using System.Runtime.InteropServices;

namespace AAG_CloudWatcher
{
    [TypeIdentifier("ed96a9d4-0480-454b-9ebc-f0cb91d00610", "AAG_CloudWatcher.RainCond")]
    [Guid("27DDE92F-AF2F-456E-A0D0-838039047BD1")]
    public enum RainCond
    {
        RainUnknown,
        RainDry,
        RainWet,
        RainRain
    }

    [Guid("D2C848C3-DA5D-48F5-AFD4-C06468867901"), TypeIdentifier("ed96a9d4-0480-454b-9ebc-f0cb91d00610", "AAG_CloudWatcher.WindCond")]
    public enum WindCond
    {
        WindCalm_or_Unknown,
        WindCalm,
        WindWindy,
        WindVeryWindy
    }
}
