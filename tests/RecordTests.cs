/*
 * Checks that a VSP record survives SaveFile and Load in every part and that Load gives null for a
 * file that is not JSON. It also checks that a photo added from an image file keeps its size, is
 * stored as base64 data and can be written back out as a PNG. TempDir and Record are shared
 * helpers that the other test classes also call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace selraTix.Specimen.Tests
{
    public class RecordTests
    {
        /// <summary>
        /// Each call makes a new uniquely named folder, so tests never read each other's files. The
        /// folders are never deleted.
        /// </summary>
        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Gives a record with only the GUID and collector set, which is all that search and export
        /// tests need.
        /// </summary>
        internal static VSP Record(string guid, string collector)
        {
            VSP v = new VSP { GUID = guid };
            v.Collection.recordedBy = collector;
            return v;
        }

        [Fact]
        public void SavedRecordLoadsWithEveryPart()
        {
            string dir = TempDir();
            VSP v = new VSP { GUID = "g1", modified = "2026-01-02" };
            v.Metadata.datasetName = "herbarium";
            // The list parts can be added to right away, so a new VSP must create them non-null.
            v.SyncSites.Add(new SyncSite { websiteID = "w1" });
            v.Copyright.license = "CC-BY";
            v.Collection.recordedBy = "Zhang San";
            v.Collection.decimalLatitude = 30.5;
            v.Specimen.barcode = "B001";
            v.Taxon._vsp_class = "Magnoliopsida";
            v.Identifications.Add(new Identification { identifiedBy = "Li Si" });
            v.Storgae.storageID = "S9";
            v.Comments.Add(new CommentInfo { comment = "ok" });
            // Records are saved as JSON files with the .ocd extension.
            string file = Path.Combine(dir, "g1.ocd");
            v.SaveFile(file);

            // The _vsp_class member is written under the JSON key class.
            Assert.Contains("\"class\":\"Magnoliopsida\"", File.ReadAllText(file));
            VSP r = VSP.Load(file);
            Assert.Equal("g1", r.GUID);
            Assert.Equal("2026-01-02", r.modified);
            Assert.Equal("herbarium", r.Metadata.datasetName);
            Assert.Equal("w1", r.SyncSites[0].websiteID);
            Assert.Equal("CC-BY", r.Copyright.license);
            Assert.Equal("Zhang San", r.Collection.recordedBy);
            // A double value must round-trip exactly through the file.
            Assert.Equal(30.5, r.Collection.decimalLatitude);
            Assert.Equal("B001", r.Specimen.barcode);
            Assert.Equal("Magnoliopsida", r.Taxon._vsp_class);
            Assert.Equal("Li Si", r.Identifications[0].identifiedBy);
            Assert.Equal("S9", r.Storgae.storageID);
            Assert.Equal("ok", r.Comments[0].comment);

            // For malformed JSON, Load returns null instead of throwing.
            File.WriteAllText(file, "{ not json");
            Assert.Null(VSP.Load(file));
        }

        [Fact]
        public void PhotoIsReadFromItsFileAndSavedAsImage()
        {
            string dir = TempDir();
            string image = Path.Combine(dir, "in.png");
            // A 3 by 2 PNG is enough to check that width and height are read from the image.
            using (Bitmap b = new Bitmap(3, 2))
                b.Save(image, ImageFormat.Png);
            VSP v = new VSP { GUID = "g1" };
            v.AddPhoto(image, "leaf", "Zhang San", "2026", "leaf");

            Photo p = v.Photos[0];
            Assert.Equal(3, p.width);
            Assert.Equal(2, p.height);
            // The data URI says jpg even when the source image is a PNG.
            Assert.StartsWith("data:image/jpg;base64,", p.data);
            Assert.Equal(3, Photo.Base64ToImage(p.data).Width);

            string ocd = Path.Combine(dir, "g1.ocd");
            v.SaveFile(ocd);
            string png = Path.Combine(dir, "out.png");
            // The photo is written from a reloaded record, which shows the base64 data alone is
            // enough to rebuild the image.
            Assert.True(VSP.Load(ocd).SavePhoto(png));
            using (Image saved = Image.FromFile(png))
            {
                // The output file's format follows its .png extension.
                Assert.Equal(ImageFormat.Png, saved.RawFormat);
                Assert.Equal(new Size(3, 2), saved.Size);
            }

            // Assert.Throws needs the exact type Exception here, not a subclass.
            Exception e = Assert.Throws<Exception>(() => v.AddPhoto(Path.Combine(dir, "none.png"), "", "", "", ""));
            Assert.Equal("Photo Not Found!", e.Message);
        }
    }
}
