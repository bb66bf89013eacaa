/*
 * Declares COM-interop enums for cloud, daylight, rain and wind conditions, each numbered 0 to 3
 * with an unknown state at 0, so a default-initialized value reads as unknown. Their ordinals line
 * up with the rain and wind enums of AAG_CloudWatcher, but the types are distinct and converting
 * between them needs an explicit cast.
 */
namespace ClarityII
{
    using System;
    using System.Runtime.InteropServices;

    [TypeIdentifier("d13a72a8-cd35-4194-a17d-f5e2f13efa8d", "ClarityII.CloudCond"), Guid("880B0B87-C7E8-4F61-A1F6-F2E259A5772D")]
    public enum CloudCond
    {
        cloudUnknown,
        cloudClear,
        cloudCloudy,
        cloudVeryCloudy
    }

    [TypeIdentifier("d13a72a8-cd35-4194-a17d-f5e2f13efa8d", "ClarityII.DayCond"), Guid("754426BB-8CF0-4AC2-AAC8-C2F146242EC9")]
    public enum DayCond
    {
        dayUnknown,
        dayDark,
        dayLight,
        dayVeryLight
    }

    [Guid("ADFD8B7C-6EB6-45E7-96C7-88CC73C2F04C"), TypeIdentifier("d13a72a8-cd35-4194-a17d-f5e2f13efa8d", "ClarityII.RainCond")]
    public enum RainCond
    {
        rainUnknown,
        rainDry,
        rainWet,
        rainRain
    }

    [TypeIdentifier("d13a72a8-cd35-4194-a17d-f5e2f13efa8d", "ClarityII.WindCond"), Guid("D101F641-D911-4A00-8915-896BDBB35D6F")]
    public enum WindCond
    {
        windUnknown,
        windCalm,
        windWindy,
        windVeryWindy
    }
}
