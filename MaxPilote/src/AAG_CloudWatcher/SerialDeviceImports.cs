/*
 * Declares two int enums grading sky cloudiness and brightness from unknown at 0 up to 3, as
 * embedded COM interop types.
 */
using System.Runtime.InteropServices;
namespace AAG_CloudWatcher {
    /// <summary>
    /// Guid plus TypeIdentifier make this enum equivalent to the same-named library type, so
    /// members must keep these numbers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("325E6EF3-10AA-4012-9AC1-0CD783391026")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ed96a9d4-0480-454b-9ebc-f0cb91d00610", "AAG_CloudWatcher.CloudCond")]
    public enum CloudCond : int {
        
        /// <summary>
        /// Zero is the enum default, so unset values read as unknown.
        /// </summary>
        CloudUnknown = 0,
        
        CloudClear = 1,
        
        CloudCloudy = 2,
        
        CloudVeryCloudy = 3,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("94BDA236-964E-4D0B-B855-33561DB49E60")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ed96a9d4-0480-454b-9ebc-f0cb91d00610", "AAG_CloudWatcher.BrightnessCond")]
    public enum BrightnessCond : int {
        
        BrightnessUnknown = 0,
        
        BrightnessDark = 1,
        
        BrightnessLight = 2,
        
        BrightnessVerylight = 3,
    }
}
