using System.Collections.Generic;
using System.IO;

namespace Common_conf
{
    /// <summary>
    /// A settings file in ini form: "[section]" lines followed by "key=value" lines.
    /// </summary>
    public class Config
    {
        private string path;

        public Config(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Returns the value of key in section, or def when the file, the section or the key is
        /// missing.
        /// </summary>
        public string Load_Config_ini(string section, string key, string def)
        {
            if (!File.Exists(path))
                return def;
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (current == section && line.StartsWith(key + "="))
                    return line.Substring(key.Length + 1);
            }
            return def;
        }

        /// <summary>
        /// Sets key in section to value, adding the section or the key when missing.
        /// </summary>
        public void Write_Config_ini(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int sectionAt = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (sectionAt < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int i = sectionAt + 1;
                while (i < lines.Count && !lines[i].Trim().StartsWith("[") && !lines[i].Trim().StartsWith(key + "="))
                    i++;
                if (i < lines.Count && lines[i].Trim().StartsWith(key + "="))
                    lines[i] = key + "=" + value;
                else
                    lines.Insert(sectionAt + 1, key + "=" + value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }
    }
}
