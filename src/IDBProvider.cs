/*
 * Storage contract DBManager uses to save one VSP and load many.
 */
using System.Collections.Generic;

namespace selraTix.Specimen
{
    public interface IDBProvider
    {
        bool Save(VSP file);
        List<VSP> Load(string conn);
    }
}
