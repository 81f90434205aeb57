/*
 * Checks how DBManager.SaveAs writes CSV and TSV, and how a DataStandard built from a JSON
 * definition file names, reads and types its columns. It also checks how type names in a field
 * definition map to .NET types. Each test uses its own temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;

namespace selraTix.Specimen.Tests
{
    public class ExportTests
    {
        [Fact]
        public void SaveAsWritesCsvAndTsvRows()
        {
            string dir = RecordTests.TempDir();
            DataStandard ds = new DataStandard();
            // The GUID field has no class or source term, yet the tests still show it filled from
            // the record's GUID.
            ds.AddField("GUID", "编号");
            // The source term recordedBy is read from the record's Collection part.
            ds.AddField("Collector", "采集人", "recordedBy", null, "Collection");
            DBManager db = new DBManager();
            // The first collector holds a comma and double quotes, and the second holds a line
            // break, so each CSV quoting rule gets exercised.
            db.Add(new List<VSP> { RecordTests.Record("g1", "Zhang, \"San\""), RecordTests.Record("g2", "Li\r\nSi") });
            // Rows end with Environment.NewLine, but the break inside a value stays a literal
            // CRLF.
            string nl = Environment.NewLine;

            db.SaveAs(Path.Combine(dir, "out.csv"), ds);
            // The value Zhang, "San" contains a comma, so it is wrapped in quotes and each inner
            // quote is doubled.
            Assert.Equal("GUID,Collector" + nl + "g1,\"Zhang, \"\"San\"\"\"" + nl + "g2,\"Li\r\nSi\"" + nl,
                File.ReadAllText(Path.Combine(dir, "out.csv")));
            db.SaveAs(Path.Combine(dir, "out.tsv"), ds);
            // TSV keeps commas and quotes as they are, but the line break inside a value comes out
            // as four spaces.
            Assert.Equal("GUID\tCollector" + nl + "g1\tZhang, \"San\"" + nl + "g2\tLi    Si" + nl,
                File.ReadAllText(Path.Combine(dir, "out.tsv")));
            // An unrecognised extension writes no file at all.
            db.SaveAs(Path.Combine(dir, "out.txt"), ds);
            Assert.False(File.Exists(Path.Combine(dir, "out.txt")));
        }

        [Fact]
        public void DefinitionFileGivesTypedColumns()
        {
            string dir = RecordTests.TempDir();
            string define = Path.Combine(dir, "ds.json");
            // Altitude is typed int. Class reads the record's _vsp_class through the JSON term
            // class. Nothing names a class but no source term.
            File.WriteAllText(define, "[{\"Term\":\"GUID\"}," +
                "{\"Term\":\"Altitude\",\"DataType\":\"int\",\"Class\":\"Collection\",\"OCDTerm\":\"minimumElevationInMeters\"}," +
                "{\"Term\":\"Class\",\"Class\":\"Taxon\",\"OCDTerm\":\"class\"}," +
                "{\"Term\":\"Nothing\",\"Class\":\"Storage\"}]");
            VSP v = RecordTests.Record("g1", "Zhang San");
            v.Specimen.barcode = "B001";
            v.Collection.minimumElevationInMeters = "1200";
            v.Taxon._vsp_class = "Magnoliopsida";
            DataStandard ds = new DataStandard(define);

            // Titles follow the definition order, and this includes a field that yields no value.
            Assert.Equal(new List<string> { "GUID", "Altitude", "Class", "Nothing" }, ds.GetTitles(v));
            // GetField returns the stored text, "1200", even though the column is typed int.
            Assert.Equal("1200", ds.GetField(v, "Altitude"));
            Assert.Null(ds.GetField(v, "Unknown"));
            DataTable dt = DBManager.ToDataTable(new List<VSP> { v }, ds);
            Assert.Equal(typeof(int), dt.Columns["Altitude"].DataType);
            // In the table the typed value is parsed to the integer 1200, and the field without a
            // source term becomes DBNull.
            Assert.Equal(new object[] { "g1", 1200, "Magnoliopsida", DBNull.Value }, dt.Rows[0].ItemArray);

            // Without a standard, the table has three fixed columns: GUID, barcode and collector.
            dt = DBManager.ToDataTable(new List<VSP> { v });
            Assert.Equal(new object[] { "g1", "B001", "Zhang San" }, dt.Rows[0].ItemArray);
            Assert.Equal("Collector", dt.Columns[2].ColumnName);

            // Saving the fields back out stores the resolved type name, so int reloads as
            // System.Int32.
            File.WriteAllText(define, Newtonsoft.Json.JsonConvert.SerializeObject(ds.Fields));
            Assert.Equal("System.Int32", new DataStandard(define).Fields[1].DataType);

            // A truncated definition does not throw. It leaves Fields empty and sets ErrorMsg.
            File.WriteAllText(define, "[{\"Term\":");
            ds = new DataStandard(define);
            Assert.Empty(ds.Fields);
            Assert.False(string.IsNullOrEmpty(ds.ErrorMsg));
        }

        /// <summary>
        /// Names are matched regardless of case. Unknown names such as float, and null, fall back
        /// to System.String.
        /// </summary>
        [Theory]
        [InlineData("int", "System.Int32")]
        [InlineData("Double", "System.Double")]
        [InlineData("date", "System.DateTime")]
        [InlineData("float", "System.String")]
        [InlineData(null, "System.String")]
        public void DataTypeNamesMapToDotNetTypes(string given, string expected)
        {
            Assert.Equal(expected, new Field { DataType = given }.DataType);
        }
    }
}
