/*
 * Saves two records through a DBManager backed by a FileProvider on the data folder, one of them
 * with a photo taken from the given image. A second manager then loads that folder through the
 * same provider, searches it for a collector, writes the first match's photo as a PNG and exports
 * all loaded records to CSV and TSV using a DataStandard read from beside the executable. Any
 * exception on the way is printed and gives exit code 1.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace selraTix.Specimen.Example
{
    /// <summary>
    /// Saves two records to a folder, loads and searches them, saves a photo and exports CSV and TSV.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Sets only the fields the example later searches on or prints.
        /// </summary>
        private static VSP Record(string guid, string collector, string barcode, string taxonClass, string altitude)
        {
            VSP v = new VSP { GUID = guid };
            v.Collection.recordedBy = collector;
            v.Collection.minimumElevationInMeters = altitude;
            v.Specimen.barcode = barcode;
            v.Taxon._vsp_class = taxonClass;
            return v;
        }

        public static int Main(string[] args)
        {
            // Both arguments are required, and the method returns before anything is created on
            // disk.
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: mono Example.exe <data folder> <image file>");
                return 1;
            }
            string folder = args[0];
            try
            {
                // The FileProvider constructor throws when the folder does not exist, so a wrong
                // path ends in the catch below with exit code 1.
                DBManager db = new DBManager { DBSaver = new FileProvider(folder) };
                VSP first = Record("ex-0001", "Zhang San", "B0001", "Magnoliopsida", "1200");
                // AddPhoto throws when the image file is missing, which also lands in the catch.
                first.AddPhoto(args[1], "Specimen sheet", "Zhang San", "2026-12-13", "sheet");
                VSP second = Record("ex-0002", "Li Si", "B0002", "Liliopsida", "850");
                foreach (ProcessMsg m in db.Save(new List<VSP> { first, second }))
                    Console.WriteLine(m);

                // The new manager starts empty and shares the provider, so it can only see what
                // Save wrote to the folder.
                DBManager loaded = new DBManager { DBSaver = db.DBSaver };
                foreach (ProcessMsg m in loaded.Load(folder))
                    Console.WriteLine(m);
                // Search matches a substring of the collector or the GUID. With no match, found[0]
                // below throws and the catch returns 1.
                List<VSP> found = loaded.Search("Zhang");
                foreach (VSP v in found)
                    Console.WriteLine("Found: " + v.GUID + " " + v.Collection.recordedBy + " " + v.Taxon._vsp_class);

                string photo = Path.Combine(folder, found[0].GUID + ".png");
                if (found[0].SavePhoto(photo))
                    Console.WriteLine("Wrote " + photo);
                // The definition path is built from the executable's folder, not from the working
                // directory.
                DataStandard ds = new DataStandard(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standard.json"));
                // SaveAs picks the format from the extension.
                foreach (string ext in new[] { ".csv", ".tsv" })
                {
                    string file = Path.Combine(folder, "specimens" + ext);
                    loaded.SaveAs(file, ds);
                    Console.WriteLine("Wrote " + file);
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
