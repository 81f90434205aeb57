/*
 * Holds VSP records in memory, loads and saves them through an assigned IDBProvider, searches
 * them, and exports them as CSV or TSV. Load and Save need DBSaver set first. Export calls
 * ToDataTable, which asks a DataStandard for one column per field and one row per record, and then
 * writes that table as text. Batch calls report each item as a ProcessMsg instead of stopping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using selraTix.CSV;

namespace selraTix.Specimen
{
    public class DBManager
    {
        /// <summary>
        /// Set only when Load or Save finds no DBSaver; nothing clears it.
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// Load appends rather than replaces, and GUIDs are not checked, so loading the same folder
        /// twice holds each record twice.
        /// </summary>
        private List<VSP> Files =new List<VSP>();

        public IDBProvider DBSaver = null;

        public bool Add(VSP file)
        {
            if (file == null)
                return false;
            Files.Add(file);
            return true;
        }
        /// <summary>
        /// Gives one message per item, in input order; a null item gives GUID null and Success
        /// false, and a null list gives an empty result.
        /// </summary>
        public List<ProcessMsg> Add(List<VSP> files)
        {
            List<ProcessMsg > msg = new List<ProcessMsg>();
            if (files == null)
                return msg;
            foreach (var f in files)
            {
                bool f_add = Add(f);
                msg.Add(new ProcessMsg 
                {
                    GUID=f_add?f.GUID:null,
                    Success = f_add,
                    Message=f_add?"Add Success！":"Add Failure！"
                });
            }
            return msg;
        }

        public void Clear()
        {
            Files.Clear();
        }
        /// <summary>
        /// With FileProvider, a missing folder yields null, which Add turns into an empty list; an
        /// .ocd file that cannot be parsed arrives as null and is reported as an add failure.
        /// </summary>
        public List<ProcessMsg> Load(string path)
        {
            if (DBSaver == null)
            {
                ErrorMsg = "DBProvider NOT Assigned!";
                return new List<ProcessMsg>();
            }
            return Add(DBSaver.Load(path));
        }
        public bool Save(VSP file)
        {
            if (DBSaver == null)
            {
                ErrorMsg = "DBProvider NOT Assigned!";
                return false;
            }
            return DBSaver.Save(file);
        }
        /// <summary>
        /// Each message carries the record's own GUID, even when saving it fails.
        /// </summary>
        public List<ProcessMsg> Save(List<VSP> files)
        {
            List<ProcessMsg> pms = new List<ProcessMsg>();
            for (int i = 0; i < files.Count; i++)
            {
                bool save_ok = Save(files[i]);
                pms.Add(new ProcessMsg
                {
                    GUID = files[i].GUID,
                    Success = save_ok,
                    Message = "Save " + (save_ok ? "Success!" : "Fail!")
                });
            }
            return pms;
        }

        /// <summary>
        /// Does an ordinal substring match on the collector name or the GUID, within Files only; an
        /// empty query matches every record that has either value set.
        /// </summary>
        public List<VSP> Search(string queryWord)
        {
            List<VSP> res = new List<VSP>();
            foreach (var f in Files)
            {
                if ((f.Collection.recordedBy != null && f.Collection.recordedBy.Contains(queryWord))||(f.GUID != null && f.GUID.Contains(queryWord)))
                res.Add(f);
            }
            return res;
        }
        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="files"></param>
        /// <param name="fileName"></param>
        public void SaveAs(List<VSP> files,string fileName, DataStandard ds)
        {
            // The extension checks below are case-sensitive, so only .csv and .tsv write anything,
            // and a name without an extension returns at once.
            string ext = System.IO.Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(ext))
                return; 
            DataTable dt = ToDataTable(files, ds);
            if (ext == ".csv")
            {
                // CSV text uses Encoding.Default, while the TSV branch writes UTF-8.
                CsvFileWriter writer = new CsvFileWriter(fileName, Encoding.Default);
                List<string> titles = new List<string>();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    titles.Add(dt.Columns[i].ColumnName);
                }
                writer.WriteRow(titles);

                foreach (DataRow dr in dt.Rows)
                {
                    List<string> vals = new List<string>();
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // DBNull cells print as empty strings.
                        vals.Add(dr[i].ToString());
                    }
                    writer.WriteRow(vals);
                }
                writer.Dispose();
            }

            if (ext == ".tsv")
            {
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Tabs become spaces so that every line keeps the same column count.
                    builder.Append(dt.Columns[i].ColumnName.Replace('\t', ' '));
                    if (i != dt.Columns.Count - 1)
                    {
                        builder.Append('\t');
                    }
                }

                builder.AppendLine();

                foreach (DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Line breaks are flattened so one record stays on one line: a, tab, b,
                        // CR, LF, c becomes a, one space, b, four spaces, c.
                        builder.Append(dr[i].ToString().Replace('\t', ' ')
                            .Replace("\r", "  ").Replace("\n", "  "));
                        if (i != dt.Columns.Count - 1)
                        {
                            builder.Append('\t');
                        }
                    }

                    builder.AppendLine();
                }
                // The whole text is written in one call, replacing any existing file.
                System.IO.File.WriteAllText(fileName, builder.ToString(), System.Text.Encoding.UTF8);
            }
        }

       
        /// <summary>
        /// 将VSP转为DataTable
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(List<VSP> files)
        {
            // Builds three fixed columns without any DataStandard; Specimen and Collection are
            // read without null checks, as the VSP constructor fills them.
            DataTable dt = new DataTable();
            dt.Columns.Add("GUID", Type.GetType("System.String"));
            dt.Columns.Add("Barcode", Type.GetType("System.String"));
            dt.Columns.Add("Collector", Type.GetType("System.String"));
            foreach (var f in files)
            {
                dt.Rows.Add(new object[] { 
                    f.GUID, f.Specimen.barcode, f.Collection.recordedBy
                });
            }
            return dt;
        }

        /// <summary>
        /// 根据数据标准，将VSP转为DataTable
        /// </summary>
        /// <param name="files"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(List<VSP> files, DataStandard ds)
        {
            DataTable dt = new DataTable();
            foreach (Field f in ds.Fields)
            {
                // Type.GetType resolves because Field.DataType always gives a full System type
                // name; a repeated Term makes this Add throw.
                dt.Columns.Add(f.Term, Type.GetType(f.DataType));
            }

            foreach (VSP vsp in files)
            {
                // Values follow ds.Fields order, as the columns do; a value that cannot convert,
                // such as abc in an Int32 column, makes Rows.Add throw.
                List<object> row_data = ds.GetRow(vsp);
                dt.Rows.Add(row_data.ToArray());
            }
            return dt;
        }

        public void SaveAs( string fileName, DataStandard ds)
        {
            SaveAs(Files, fileName, ds);
        }
    }
}
