/*
 * Reads and writes single keys of an INI text file, loading every line on each access and scanning
 * them with FindKey. A get returns the trimmed text after the key line's first '='. A set replaces
 * that line, or inserts a new one after the section's last non-blank line, adding the section at
 * the end when it is absent, then rewrites the whole file.
 */
using System.Collections.Generic;
using System.IO;

namespace SeekCamMon
{
    /// <summary>
    /// Plain INI text file ([SECTION], KEY=value). Reading returns "" for a missing entry; every
    /// write saves the file at once.
    /// </summary>
    public class CIniFile
    {
        private string m_sFileName;

        public CIniFile(string sFileName)
        {
            m_sFileName = sFileName;
        }

        public string this[string sSection, string sKey]
        {
            get
            {
                List<string> lines = ReadLines();
                int idx = FindKey(lines, sSection, sKey, out _);
                // Only the first '=' splits the line, so "URL = a=b " yields "a=b".
                return idx < 0 ? "" : lines[idx].Substring(lines[idx].IndexOf('=') + 1).Trim();
            }
            set
            {
                List<string> lines = ReadLines();
                int idx = FindKey(lines, sSection, sKey, out int end);
                if (idx >= 0)
                {
                    lines[idx] = sKey + "=" + value;
                }
                else
                {
                    if (end < 0)
                    {
                        lines.Add("[" + sSection + "]");
                        // The new key then lands right below the appended header.
                        end = lines.Count;
                    }
                    lines.Insert(end, sKey + "=" + value);
                }
                File.WriteAllLines(m_sFileName, lines);
            }
        }

        private List<string> ReadLines()
        {
            // A missing file reads as no lines, so the first set creates it.
            return File.Exists(m_sFileName) ? new List<string>(File.ReadAllLines(m_sFileName)) : new List<string>();
        }

        /// <summary>
        /// Returns the line index of the key in the section, or -1. end is where a new key of the
        /// section goes, or -1 when the section is missing.
        /// </summary>
        private static int FindKey(List<string> lines, string sSection, string sKey, out int end)
        {
            bool bInSection = false;
            end = -1;
            for (int i = 0; i < lines.Count; ++i)
            {
                string sLine = lines[i].Trim();
                if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    // Section and key names compare trimmed and case-sensitively; a repeated
                    // section header resumes the search.
                    bInSection = sLine.Substring(1, sLine.Length - 2).Trim() == sSection;
                    if (bInSection)
                    {
                        end = i + 1;
                    }
                }
                else if (bInSection)
                {
                    int nEq = sLine.IndexOf('=');
                    if (nEq > 0 && sLine.Substring(0, nEq).Trim() == sKey)
                    {
                        return i;
                    }
                    // Blank lines leave end alone, so a new key goes above the blank lines before
                    // the next section.
                    if (sLine != "")
                    {
                        end = i + 1;
                    }
                }
            }
            return -1;
        }
    }
}
