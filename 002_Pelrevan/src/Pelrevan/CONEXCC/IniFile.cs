/*
 * Reads, edits and writes ini files in memory. Load parses a file into a list of sections that
 * each hold a list of keys, GetKeyValue and SetKeyValue read and change values, and Save writes
 * the list back out. Section and key names are matched ignoring case, and lookups that add append
 * a missing section or key at the end instead of failing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Pelrevan.CONEXCC
{
    /// <summary>
    /// An ini file of [sections] holding key=value lines, kept in the order read or added.
    /// Comment lines (';' or '#') are not kept.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// The order of this list is the order in which Save writes the sections.
        /// </summary>
        private readonly List<IniSection> m_sections = new List<IniSection>();

        public class IniSection
        {
            internal readonly string Name;
            internal readonly List<IniKey> Keys = new List<IniKey>();

            internal IniSection(string name)
            {
                Name = name;
            }

            /// <summary>
            /// The key of that name, added when missing.
            /// </summary>
            public IniKey AddKey(string name)
            {
                // Names are compared ordinally, ignoring case, so Speed and SPEED are one key.
                IniKey key = Keys.Find(k => string.Equals(k.Name, name, StringComparison.OrdinalIgnoreCase));
                if (key == null)
                {
                    key = new IniKey(name);
                    Keys.Add(key);
                }
                return key;
            }
        }

        public class IniKey
        {
            internal readonly string Name;

            internal IniKey(string name)
            {
                Name = name;
                // A new key starts with an empty value.
                Value = string.Empty;
            }

            public string Value { get; set; }
        }

        public void Load(string path)
        {
            // Sections from any earlier Load or edit are discarded first.
            m_sections.Clear();
            // Key lines before the first section header have no section and are ignored.
            IniSection section = null;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A repeated header reopens the existing section, so its keys merge, and a
                    // repeated key keeps the last value read.
                    section = AddSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && line.IndexOf('=') > 0)
                {
                    // The line is split at the first '=', so a=b=c gives key a the value b=c; the
                    // IndexOf > 0 test above skips lines with nothing before '='.
                    int equal = line.IndexOf('=');
                    section.AddKey(line.Substring(0, equal).Trim()).Value = line.Substring(equal + 1).Trim();
                }
            }
        }

        public void Save(string path)
        {
            // The file is overwritten, and comment lines from the loaded file are not written
            // back.
            using (StreamWriter writer = new StreamWriter(path))
            {
                foreach (IniSection section in m_sections)
                {
                    writer.WriteLine("[{0}]", section.Name);
                    foreach (IniKey key in section.Keys)
                        writer.WriteLine("{0}={1}", key.Name, key.Value);
                    // A blank line separates the sections.
                    writer.WriteLine();
                }
            }
        }

        /// <summary>
        /// The section of that name, added when missing.
        /// </summary>
        public IniSection AddSection(string name)
        {
            IniSection section = FindSection(name);
            if (section == null)
            {
                section = new IniSection(name);
                m_sections.Add(section);
            }
            return section;
        }

        public void RemoveSection(string name)
        {
            // A missing section gives Remove a null, which finds nothing and leaves the list
            // unchanged.
            m_sections.Remove(FindSection(name));
        }

        /// <summary>
        /// The value, or an empty string when the section or the key is missing.
        /// </summary>
        public string GetKeyValue(string sectionName, string keyName)
        {
            IniSection section = FindSection(sectionName);
            IniKey key = section == null ? null : section.Keys.Find(k => string.Equals(k.Name, keyName, StringComparison.OrdinalIgnoreCase));
            return key == null ? string.Empty : key.Value;
        }

        public void SetKeyValue(string sectionName, string keyName, string value)
        {
            // A null value is stored as an empty string, so it reads back as empty.
            AddSection(sectionName).AddKey(keyName).Value = value ?? string.Empty;
        }

        private IniSection FindSection(string name)
        {
            return m_sections.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
