/*
 * Reads a map file: one variable a line, its name, hex address and decimal size separated by white
 * space. Blank lines and lines that are not three fields are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Branoria.RapidScope.Settings {
    /// <summary>The rows of a map file in file order, each indexed by MapfileParser.VariableField.</summary>
    public class ParseResult : List<string[]> { }

    public static class MapfileParser {
        public enum VariableField {
            Name = 0,
            Address = 1,
            Size = 2,
        }

        public static ParseResult GetVariableTable(string path) {
            var result = new ParseResult();
            foreach (var line in File.ReadAllLines(path)) {
                var fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 3) {
                    result.Add(fields);
                }
            }
            return result;
        }
    }
}
