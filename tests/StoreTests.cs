/*
 * Checks DBManager's in-memory store and its storage through a FileProvider. Add gives one message
 * per input, search matches collector or GUID, and Clear empties the store. Records saved to a
 * folder can be loaded by another manager. Storage calls without a provider report an error, and a
 * provider for a missing folder throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace selraTix.Specimen.Tests
{
    public class StoreTests
    {
        [Fact]
        public void AddGivesOneMessageEachAndSearchFindsByCollectorOrGuid()
        {
            DBManager db = new DBManager();
            // The null in the middle still gets a message, with Success false and no GUID, and it
            // doesn't stop the third record being added.
            List<ProcessMsg> msgs = db.Add(new List<VSP> { RecordTests.Record("abc-1", "Zhang San"), null, RecordTests.Record("xyz-2", "Li Si") });

            Assert.Equal(3, msgs.Count);
            Assert.True(msgs[0].Success);
            Assert.False(msgs[1].Success);
            Assert.Null(msgs[1].GUID);
            Assert.Equal("xyz-2", Assert.Single(db.Search("Li")).GUID);
            // A substring from the middle of a GUID is enough for Search to find the record.
            Assert.Equal("abc-1", Assert.Single(db.Search("c-1")).GUID);
            db.Clear();
            Assert.Empty(db.Search("Li"));
        }

        [Fact]
        public void RecordsSavedToAFolderLoadIntoAnotherManager()
        {
            string dir = RecordTests.TempDir();
            VSP first = RecordTests.Record("g1", "Zhang San");
            first.Taxon._vsp_class = "Magnoliopsida";
            // Save writes through the provider and returns one message for each record.
            DBManager db = new DBManager { DBSaver = new FileProvider(dir) };
            List<ProcessMsg> saved = db.Save(new List<VSP> { first, RecordTests.Record("g2", "Li Si") });
            Assert.All(saved, m => Assert.True(m.Success));

            // A separate provider on the same folder shows the saved state lives on disk, not in
            // the first manager.
            DBManager other = new DBManager { DBSaver = new FileProvider(dir) };
            List<ProcessMsg> loaded = other.Load(dir);
            Assert.Equal(2, loaded.Count);
            Assert.All(loaded, m => Assert.True(m.Success));
            Assert.Equal("Magnoliopsida", Assert.Single(other.Search("Zhang")).Taxon._vsp_class);
            // Loading a folder that does not exist gives an empty list instead of an exception.
            Assert.Empty(other.Load(Path.Combine(dir, "missing")));
        }

        [Fact]
        public void StorageWithoutProviderOrFolderFails()
        {
            DBManager db = new DBManager();
            // Without a DBSaver, Load returns an empty list and sets ErrorMsg.
            Assert.Empty(db.Load("."));
            Assert.Equal("DBProvider NOT Assigned!", db.ErrorMsg);
            // ErrorMsg is cleared so that the next assertion proves Save sets it again by itself.
            db.ErrorMsg = null;
            // The single-record Save overload returns false instead of a list of messages.
            Assert.False(db.Save(RecordTests.Record("g1", "Zhang San")));
            Assert.Equal("DBProvider NOT Assigned!", db.ErrorMsg);

            // The FileProvider constructor checks the folder at once and throws a plain Exception.
            Exception e = Assert.Throws<Exception>(() => new FileProvider(Path.Combine(RecordTests.TempDir(), "missing")));
            Assert.Equal("Path Not Exists！", e.Message);
        }
    }
}
