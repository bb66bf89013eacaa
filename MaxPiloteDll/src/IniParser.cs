/*
 * Reads and writes the suite's INI files: [SECTION] lines followed by KEY=value lines. Sections and
 * keys are found whatever their case. The constructor throws when the file is missing, which the
 * callers catch to recreate it; GetSetting gives null for a key that is not there. SaveSettings
 * rewrites the whole file, the keys read from it and the ones added since.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MaxPiloteDll
{
    public class IniParser
    {
        private string iniFilePath;
        private Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniParser(string iniPath)
        {
            iniFilePath = iniPath;
            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(iniPath))
            {
                string line = raw.Trim();
                int egal = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = Section(line.Substring(1, line.Length - 2));
                }
                else if (section != null && egal > 0)
                {
                    section[line.Substring(0, egal).Trim()] = line.Substring(egal + 1).Trim();
                }
            }
        }

        private Dictionary<string, string> Section(string name)
        {
            Dictionary<string, string> section;
            if (!sections.TryGetValue(name, out section))
            {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                sections[name] = section;
            }
            return section;
        }

        public string GetSetting(string sectionName, string settingName)
        {
            Dictionary<string, string> section;
            string value;
            if (sections.TryGetValue(sectionName, out section) && section.TryGetValue(settingName, out value))
                return value;
            return null;
        }

        public void AddSetting(string sectionName, string settingName, string settingValue)
        {
            Section(sectionName)[settingName] = settingValue;
        }

        public void SaveSettings()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, Dictionary<string, string>> section in sections)
            {
                text.Append("[" + section.Key + "]\r\n");
                foreach (KeyValuePair<string, string> setting in section.Value)
                    text.Append(setting.Key + "=" + setting.Value + "\r\n");
            }
            File.WriteAllText(iniFilePath, text.ToString());
        }
    }
}
