/*
 * Stand-in for the weather sensors: the AAG CloudWatcher (AAG_CloudWatcher.CloudWatcher) and the
 * Clarity II cloud sensor (ClarityII.CloudSensorII). Each reading reads weather.txt in the current
 * folder (key=value lines, README names the keys); a missing file or key reads good weather. The
 * ASCOM SafetyMonitor and FocusMax's temperature read the same.
 */
using System.Globalization;
using System.IO;

namespace StandIns
{
    public static class Weather
    {
        public static double Get(string key, double good)
        {
            if (File.Exists("weather.txt"))
                foreach (string line in File.ReadAllLines("weather.txt"))
                {
                    string[] kv = line.Split('=');
                    if (kv.Length == 2 && kv[0].Trim() == key)
                        return double.Parse(kv[1], CultureInfo.InvariantCulture);
                }
            return good;
        }

        // clouds, rain, wind, light: 1 good (clear, dry, calm, dark) to 3 worst, the order of the sensors' enums.
        public static int Level(string key) { return (int)Get(key, 1); }

        public static bool Safe { get { return Level("clouds") < 3 && Level("rain") == 1 && Level("wind") < 3; } }
    }
}

namespace AAG_CloudWatcher
{
    using StandIns;

    public class CloudWatcher
    {
        public int ReadCycle { get { return 30; } }
        public bool DataReady() { return true; }
        public double AmbientTemperature() { return Weather.Get("temperature", 10); }
        public CloudCond Condition_Cloud() { return (CloudCond)Weather.Level("clouds"); }
        public BrightnessCond Condition_Brightness() { return (BrightnessCond)Weather.Level("light"); }
        public RainCond Condition_Rain() { return (RainCond)Weather.Level("rain"); }
        public WindCond Condition_Wind() { return (WindCond)Weather.Level("wind"); }
        public bool Safe() { return Weather.Safe; }
        public void AAG_DeviceStop() { }
        public void Device_Stop() { }
    }
}

namespace ClarityII
{
    using StandIns;

    public class CloudSensorII
    {
        public bool DataReady() { return true; }
        public double AmbientT { get { return Weather.Get("temperature", 10); } }
        public double HumidityPercent { get { return Weather.Get("humidity", 60); } }
        public double DewPointT { get { return Weather.Get("dewpoint", 2); } }
        public double Wind { get { return Weather.Get("windspeed", 5); } }
        public CloudCond CloudCondition { get { return (CloudCond)Weather.Level("clouds"); } }
        public WindCond WindCondition { get { return (WindCond)Weather.Level("wind"); } }
        public DayCond DayCondition { get { return (DayCond)Weather.Level("light"); } }
        public RainCond RainCondition { get { return (RainCond)Weather.Level("rain"); } }
        public bool RoofCloseRequested { get { return !Weather.Safe; } }
    }
}
