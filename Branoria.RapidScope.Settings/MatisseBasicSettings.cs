/*
 * Keeps one shared instance holding two read slots and two write slots, each an address string and
 * a size kept within 1 to 4. Setting a map file path parses that file into a variable table, which
 * gives the name list, hex addresses and decimal sizes. SaveSettings and RestoreSettings copy the
 * slots and the path to and from one INI section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Settings {
    public class MatisseBasicSettings : SettingClass, ILsiSettings, IRapidScopePlugin {
        private IDataCommunication _dataCom;
        /// <summary>
        /// Parsed map file rows, with the variable name in column 0; null until a path to an
        /// existing file is set.
        /// </summary>
        private ParseResult _variableTable;
        private string[] _variableNames;

        public static MatisseBasicSettings Instance => _singleInstance;

        private string[] _readAddresses;
        private string[] _writeAddresses;
        private int[] _readSizes;
        private int[] _writeSizes;
        private string _mapFile = "";
        public string MapFile {
            get => _mapFile;
            // Only a path to an existing file is kept; it is parsed at once and the name list is
            // rebuilt from each row's first column, in table order. Any other path clears the
            // table and the names.
            set {
                if (File.Exists(value)) {
                    _mapFile = value;
                    _variableTable = MapfileParser.GetVariableTable(_mapFile);
                    List<string> names = new List<string>();
                    foreach (var row in _variableTable) {
                        names.Add(row[(int)MapfileParser.VariableField.Name]);
                    }

                    _variableNames = names.ToArray();
                }
                else {
                    _mapFile = string.Empty;
                    _variableTable = null;
                    _variableNames = new string[] { };
                }
            }
        }

        public string[] ReadAddresses { get => _readAddresses; set => _readAddresses = value; }
        public string[] WriteAddresses { get => _writeAddresses; set => _writeAddresses = value; }
        public int[] ReadSizes { get => _readSizes; set => _readSizes = value; }
        public int[] WriteSizes { get => _writeSizes; set => _writeSizes = value; }

        private readonly string _parameterSection = "MatisseBasic";

        /// <summary>
        /// Built once on first use; the private constructor stops other code from making more.
        /// </summary>
        private static MatisseBasicSettings _singleInstance = new MatisseBasicSettings();

        /// <summary>
        /// Number of read slots and of write slots saved and restored; each array must hold at
        /// least this many entries.
        /// </summary>
        private const int NumReadWriteUI = 2;

        private MatisseBasicSettings() {
            _variableNames = new string[] { };
            _readAddresses = new[] { "", "" };
            _writeAddresses = new[] { "", "" };
            _readSizes = new[] { 1, 1 };
            _writeSizes = new[] { 1, 1 };
        }

        public void SetDataCom(IDataCommunication dataCom) {
            _dataCom = dataCom;
        }
        public IDataCommunication GetDataCom() {
            return _dataCom;
        }

        /// <summary>
        /// Loads the saved slots and map file from the user settings file when the plugin starts.
        /// </summary>
        public void Initialize() {
            RestoreSettings(SettingFilePathUser);
        }
        public void OnComInitComplete() { }
        public void OnSamplingDataReceived(List<SamplingData> samplingDataList, ref double receivedTime) { }
        public void OnInterruptDataReceived(ref ResponseData responseData, ref double receivedTime) { }

        /// <summary>
        /// The address column is read as hex, so "1F00" gives 7936; an unknown name or no table
        /// gives 0.
        /// </summary>
        public uint GetVariableAddress(string variableName)
            => Convert.ToUInt32(GetVariableFieldValue(variableName, MapfileParser.VariableField.Address), 16);
        /// <summary>
        /// The size column is read as decimal; an unknown name or no table gives 0.
        /// </summary>
        public uint GetVariableSize(string variableName)
            => Convert.ToUInt32(GetVariableFieldValue(variableName, MapfileParser.VariableField.Size), 10);

        protected string GetVariableFieldValue(string variableName, MapfileParser.VariableField field) {
            if (_variableTable == null) {
                return "0";
            }
            // Takes the first row whose name matches exactly, so with duplicate names the earlier
            // row wins.
            string[] row = _variableTable.Find(s => s[(int)MapfileParser.VariableField.Name] == variableName);
            if (row != null) {
                return row[(int)field];
            } else {
                return "0";
            }
        }

        public override void SaveSettings(string settingFilePath) {
            using (var ini = new IniFile(settingFilePath)) {
                // Writes ReadAddress0, ReadSize0, ReadAddress1 and ReadSize1; the write loop below
                // follows the same pattern.
                for (var i = 0; i < NumReadWriteUI; i++) {
                    ini.SetValue(_parameterSection, string.Format("ReadAddress{0}", i), _readAddresses[i]);
                    ini.SetValue(_parameterSection, string.Format("ReadSize{0}", i), _readSizes[i]);
                }

                for (var i = 0; i < NumReadWriteUI; i++) {
                    ini.SetValue(_parameterSection, string.Format("WriteAddress{0}", i), _writeAddresses[i]);
                    ini.SetValue(_parameterSection, string.Format("WriteSize{0}", i), _writeSizes[i]);
                }

                ini.SetValue(_parameterSection, "MapFile", MapFile);
            }
        }
        public override void RestoreSettings(string settingFilePath, bool fullRestore = true) {
            using (var ini = new IniFile(settingFilePath)) {
                for (var i = 0; i < NumReadWriteUI; i++) {
                    _readAddresses[i] = ini.GetValueStringAcceptEmpty(_parameterSection, string.Format("ReadAddress{0}", i));
                    _readSizes[i] = ini.GetValueInt(_parameterSection, string.Format("ReadSize{0}", i));
                    // A stored size outside 1 to 4, such as 0 or 8, is reset to 1.
                    if (_readSizes[i] < 1 || 4 < _readSizes[i]) _readSizes[i] = 1;
                }

                for (var i = 0; i < NumReadWriteUI; i++) {
                    _writeAddresses[i] = ini.GetValueStringAcceptEmpty(_parameterSection, string.Format("WriteAddress{0}", i));
                    _writeSizes[i] = ini.GetValueInt(_parameterSection, string.Format("WriteSize{0}", i));
                    if (_writeSizes[i] < 1 || 4 < _writeSizes[i]) _writeSizes[i] = 1;
                }

                // Assigned through the property so the table and names are reloaded; a path to a
                // missing file is stored as empty.
                MapFile = ini.GetValueStringAcceptEmpty(_parameterSection, "MapFile");
            }
        }

        public string[] GetVariableNames() => _variableNames;

        public void SetMapFile(string mapfile) {
            MapFile = mapfile;
        }
    }
}
