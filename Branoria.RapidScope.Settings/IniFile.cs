/*
 * A plain INI file of [section] and key=value lines, read when opened (a missing file is an empty
 * one) and written back on Dispose when a value was set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Branoria.RapidScope.Settings {
    public class IniFile : IDisposable {
        private readonly string _path;
        /// <summary>
        /// Section names, and the key names inside each section, compare without regard to case. So
        /// [Main] and [MAIN] share one dictionary, and a later Key=2 replaces an earlier key=1.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _sections
            = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private bool _changed;

        public IniFile(string path) {
            _path = path;
            if (!File.Exists(path)) {
                return;
            }

            // Stays null until the first [section] header, so key=value lines above any header are
            // dropped.
            Dictionary<string, string> section = null;
            foreach (var rawLine in File.ReadAllLines(path)) {
                var line = rawLine.Trim();
                // Any trimmed line wrapped in brackets is a header: "[ Main ]" selects section
                // "Main", and a repeated header goes back to the same dictionary.
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    section = GetSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && line.Contains("=")) {
                    // Splits at the first '=', so "a=b=c" gives key "a" and value "b=c". Lines
                    // without '=' are dropped and are not written back by Dispose.
                    var separator = line.IndexOf('=');
                    section[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        public void SetValue(string section, string key, string value) {
            GetSection(section)[key] = value;
            // Marks the file for writing on Dispose, even when the stored value did not change.
            _changed = true;
        }

        public void SetValue(string section, string key, int value) => SetValue(section, key, value.ToString());

        /// <summary>"" when the key is missing.</summary>
        public string GetValueStringAcceptEmpty(string section, string key) {
            return _sections.TryGetValue(section, out var values) && values.TryGetValue(key, out var value) ? value : "";
        }

        /// <summary>0 when the key is missing or not a number.</summary>
        public int GetValueInt(string section, string key) {
            // int.TryParse takes decimal digits in the current culture and no hex, so "0x10" gives
            // 0.
            return int.TryParse(GetValueStringAcceptEmpty(section, key), out var value) ? value : 0;
        }

        public void Dispose() {
            if (!_changed) {
                return;
            }

            var text = new StringBuilder();
            // Sections and keys come out in the dictionaries' enumeration order. Comments and
            // blank lines read in are not kept.
            foreach (var section in _sections) {
                text.AppendLine("[" + section.Key + "]");
                foreach (var value in section.Value) {
                    text.AppendLine(value.Key + "=" + value.Value);
                }
            }
            // GetFullPath comes first: GetDirectoryName of a bare name such as "a.ini" is an empty
            // string, which CreateDirectory rejects.
            var folder = Path.GetDirectoryName(Path.GetFullPath(_path));
            Directory.CreateDirectory(folder);
            File.WriteAllText(_path, text.ToString());
            // Cleared so that a second Dispose writes nothing unless another value is set in
            // between.
            _changed = false;
        }

        /// <summary>
        /// Creates and stores an empty section when it is missing, so a header with no keys under
        /// it still keeps its section for Dispose to write.
        /// </summary>
        private Dictionary<string, string> GetSection(string name) {
            if (!_sections.TryGetValue(name, out var section)) {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                _sections[name] = section;
            }
            return section;
        }
    }
}
