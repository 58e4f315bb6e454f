using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Cutana
{
    /// <summary>
    /// Reads and writes INI files (the .cutlist files) as ISO-8859-1 text, line by line like the
    /// Windows profile functions: sections and keys are matched without case, every other line of
    /// the file stays as it is, and a value is written as given. A value that ends in a line
    /// break therefore leaves an empty line after its key, and a later write of the key without
    /// the break keeps that line.
    /// </summary>
    public class INIDatei
    {
        private static readonly Encoding FileEncoding = Encoding.GetEncoding("ISO-8859-1");

        public string WertLesen(string Sektion, string Schluessel, string Standardwert, string Datei, int Groesse = 1024)
        {
            List<string> lines = ReadLines(Datei);
            int index = FindKey(lines, FindSection(lines, Sektion), Schluessel);
            if (index < 0)
            {
                return Standardwert;
            }
            string value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            return value.Length < Groesse ? value : value.Substring(0, Groesse - 1);
        }

        public void WertSchreiben(string Sektion, string Schluessel, string Wert, string Datei)
        {
            List<string> lines = ReadLines(Datei);
            string line = Schluessel + "=" + Wert;
            int section = FindSection(lines, Sektion);
            int index = FindKey(lines, section, Schluessel);
            if (index >= 0)
            {
                lines[index] = line;
            }
            else if (section < 0)
            {
                lines.Add("[" + Sektion + "]");
                lines.Add(line);
            }
            else
            {
                // A new key goes after the last non-empty line of its section, so the empty lines
                // that part the sections stay in front of the next section.
                int last = section;
                for (int i = section + 1; i < lines.Count && !IsSection(lines[i]); i++)
                {
                    if (lines[i].Trim().Length > 0)
                    {
                        last = i;
                    }
                }
                lines.Insert(last + 1, line);
            }
            File.WriteAllLines(Datei, lines, FileEncoding);
        }

        /// <summary>
        /// True when the section is in the file; with a key, only when the section holds it.
        /// </summary>
        public bool SektionExistiert(string Sektion, string Schluessel, string Datei, uint Groesse)
        {
            List<string> lines = ReadLines(Datei);
            int section = FindSection(lines, Sektion);
            return string.IsNullOrEmpty(Schluessel) ? section >= 0 : FindKey(lines, section, Schluessel) >= 0;
        }

        /// <summary>
        /// Removes the section's header and every line up to the next section.
        /// </summary>
        public void SektionLöschen(string Sektion, string Datei)
        {
            List<string> lines = ReadLines(Datei);
            int section = FindSection(lines, Sektion);
            if (section < 0)
            {
                return;
            }
            int end = section + 1;
            while (end < lines.Count && !IsSection(lines[end]))
            {
                end++;
            }
            lines.RemoveRange(section, end - section);
            File.WriteAllLines(Datei, lines, FileEncoding);
        }

        private static List<string> ReadLines(string file)
        {
            return File.Exists(file) ? new List<string>(File.ReadAllLines(file, FileEncoding)) : new List<string>();
        }

        private static bool IsSection(string line)
        {
            line = line.Trim();
            return line.StartsWith("[") && line.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int FindKey(List<string> lines, int section, string key)
        {
            for (int i = section + 1; section >= 0 && i < lines.Count && !IsSection(lines[i]); i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
