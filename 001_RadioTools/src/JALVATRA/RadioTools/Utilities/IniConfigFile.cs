using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace JALVATRA.RadioTools.Utilities
{
    /// <summary>
    /// An INI file in memory: "[section]" headers over "key=value" lines. Section and key names
    /// ignore case, as Windows profile files do; ";" and "#" lines are comments. Sections and keys
    /// keep the order they were read or added in.
    /// </summary>
    public class IniConfigFile
    {
        /// <summary>
        /// The section that holds the program's own settings.
        /// </summary>
        public static readonly string NiceRadioToolsLabel = "RadioTools";

        private readonly List<IniSection> sections = new List<IniSection>();

        /// <summary>
        /// The section of that name; an absent one is added empty.
        /// </summary>
        public IniSection this[string sectionName]
        {
            get
            {
                IniSection section = FindSection(sectionName);
                if (section == null)
                {
                    section = new IniSection(sectionName);
                    sections.Add(section);
                }
                return section;
            }
        }

        /// <summary>
        /// The value, or null when the section or key is absent.
        /// </summary>
        public string GetValue(string sectionName, string key)
        {
            return FindSection(sectionName)?[key];
        }

        public void SetValue(string sectionName, string key, string value)
        {
            this[sectionName][key] = value;
        }

        /// <summary>
        /// Adds the file's sections and keys to the ones held; a key read again replaces the value.
        /// Lines before the first header go to the section named "".
        /// </summary>
        public void Load(string fileName)
        {
            IniSection section = null;
            foreach (string rawLine in File.ReadAllLines(fileName))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }

                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    section = this[line.Substring(1, line.Length - 2).Trim()];
                    continue;
                }

                int equals = line.IndexOf('=');
                if (equals <= 0)
                {
                    continue;
                }
                (section ?? this[string.Empty])[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
        }

        public void Save(string fileName)
        {
            var text = new StringBuilder();
            foreach (IniSection section in sections)
            {
                if (section.Name.Length > 0 || text.Length > 0)
                {
                    if (text.Length > 0)
                    {
                        text.AppendLine();
                    }
                    text.Append('[').Append(section.Name).AppendLine("]");
                }
                foreach (var entry in section.Entries)
                {
                    text.Append(entry.Key).Append('=').AppendLine(entry.Value);
                }
            }
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(false));
        }

        private IniSection FindSection(string sectionName)
        {
            return sections.FirstOrDefault(s => string.Equals(s.Name, sectionName, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// One section of an IniConfigFile.
    /// </summary>
    public class IniSection
    {
        private readonly List<string> keys = new List<string>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IniSection(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The value, or null when the key is absent; setting null removes the key.
        /// </summary>
        public string this[string key]
        {
            get
            {
                string value;
                return values.TryGetValue(key, out value) ? value : null;
            }
            set
            {
                if (value == null)
                {
                    if (values.Remove(key))
                    {
                        keys.RemoveAll(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
                    }
                    return;
                }
                if (!values.ContainsKey(key))
                {
                    keys.Add(key);
                }
                values[key] = value;
            }
        }

        internal IEnumerable<KeyValuePair<string, string>> Entries
        {
            get { return keys.Select(k => new KeyValuePair<string, string>(k, values[k])); }
        }
    }
}
