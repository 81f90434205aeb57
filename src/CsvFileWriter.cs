using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace selraTix.CSV
{
    /// <summary>
    /// Writes one line per row, the values separated by commas. A value holding a comma, a double
    /// quote or a line break goes in double quotes, its double quotes doubled.
    /// </summary>
    public class CsvFileWriter : IDisposable
    {
        private StreamWriter writer;

        public CsvFileWriter(string fileName, Encoding encoding)
        {
            writer = new StreamWriter(fileName, false, encoding);
        }

        public void WriteRow(List<string> row)
        {
            List<string> cells = new List<string>();
            foreach (string v in row)
            {
                string s = v ?? "";
                if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                    s = "\"" + s.Replace("\"", "\"\"") + "\"";
                cells.Add(s);
            }
            writer.WriteLine(string.Join(",", cells));
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
