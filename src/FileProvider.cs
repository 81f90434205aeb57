/*
 * Stores each VSP as a GUID-named .ocd JSON file in one folder, and reads back every .ocd file
 * under a folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace selraTix.Specimen
{
    public class FileProvider : IDBProvider
    {
        public string ErrorMsg { get; set; }
        //默认导入导出路径
        private string DefaultPath { get; set; }
        
        /// <summary>
        /// Throws unless the folder exists.
        /// </summary>
        public FileProvider(string path)
        {
            if (Directory.Exists(path))
                DefaultPath = path;
            else
                throw new Exception("Path Not Exists！");
        }

        #region IDBProvider 成员

        public bool Save(VSP file)
        {
            string file_name = Path.Combine(DefaultPath,file.GUID+".ocd");
            file.SaveFile(file_name);
            // Success means the file exists after writing.
            return System.IO.File.Exists(file_name);
        }

        public List<VSP> Load(string conn)
        {
            List<VSP> res = new List<VSP>();
            // Returns null for a missing folder, which DBManager.Add turns into an empty list.
            if (!Directory.Exists(conn))
            {
                return null ;
            }
            //遍历文件夹
            IEnumerable<string > files = Directory.EnumerateFiles(conn, "*.ocd", SearchOption.AllDirectories);
            foreach(string s in files)
            {
                // Subfolders are searched too; a file that VSP.Load cannot parse adds null.
                res.Add(VSP.Load(s));
            }
            return res;
        }

        #endregion
    }

}
