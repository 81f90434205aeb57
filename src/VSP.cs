using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using selraTix.Specimen;

namespace selraTix.Specimen
{
    /// <summary>
    /// 全数字为之标本信息
    /// </summary>
    public class VSP
    {
        /// <summary>
        /// Every part starts non-null, so new records can be searched and exported without null
        /// checks. Records read from JSON may still hold null parts.
        /// </summary>
        public VSP()
        {
            Metadata = new MetadataInfo();
            SyncSites = new List<SyncSite>();
            Copyright = new CopyrightInfo();
            Collection = new CollectInfo();
            Specimen = new SpecimenInfo();
            Taxon = new TaxonInfo();
            Identifications = new List<Identification>();
            Photos = new List<Photo>();
            Storgae = new StorageInfo();
            Comments = new List<CommentInfo>();
        }


        /// <summary>
        /// 重要！GUID to ID, is assigned by User.
        /// </summary>
        public string GUID { set; get; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string modified { set; get; }
        /// <summary>
        /// 元数据部分
        /// </summary>
        public MetadataInfo Metadata { get; set; }
        /// <summary>
        /// 同步信息
        /// </summary>
        public List<SyncSite> SyncSites { get; set; }
        /// <summary>
        /// 版权信息
        /// </summary>
        public CopyrightInfo Copyright { get; set; }
        /// <summary>
        /// 采集信息**非常重要**，可应用于标本查询、OpetBiomaps系统采标本库
        /// </summary>
        public CollectInfo Collection { get; set; }
        /// <summary>
        /// 标本相关信息
        /// </summary>
        public SpecimenInfo Specimen { get; set; }
        /// <summary>
        /// 分类元数据
        /// </summary>
        public TaxonInfo Taxon { get; set; }
        /// <summary>
        /// 同定信息
        /// </summary>
        public List<Identification> Identifications { get; set; }
        /// <summary>
        /// 照片有一个或者多个照片信息构成
        /// </summary>
        public List<Photo> Photos { get; set; }
        /// <summary>
        /// 存储信息先
        /// </summary>
        public StorageInfo Storgae { get; set; }
        /// <summary>
        /// 其他注释
        /// </summary>
        public List<CommentInfo> Comments { get; set; }

        /// <summary>
        /// 将标本信息转为Json字符串，用于*.OCD文件
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ToFile(VSP data)
        {

            // Fields are written under their C# names, including the misspelt Storgae, and Load
            // depends on the same names.
            string res = JsonConvert.SerializeObject(data);
            //必须替换，否则处理异常
            return res.Replace("_vsp_class", "class");
        }

        /// <summary>
        /// 保存为Json文件，使用OCD扩展名
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveFile(string fileName)
        {
            // Overwrites any existing file. Any IO error is thrown to the caller.
            System.IO.File.WriteAllText(fileName, ToFile(this), System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 添加照片
        /// </summary>
        /// <param name="file"></param>
        /// <param name="title"></param>
        /// <param name="author"></param>
        /// <param name="time"></param>
        /// <param name="tags"></param>
        public void AddPhoto(string file, string title, string author, string time, string tags)
        {
            // FileName silently ignores missing paths, so the check is made here, before the Photo
            // is built.
            if (!System.IO.File.Exists(file))
            {
                throw new Exception("Photo Not Found!");
            }
            Photos.Add(new Photo 
            {
                FileName = file,
                author=author,
                time=time,
                tags=tags,
                title=title
            });
        }

        /// <summary>
        /// 保存标本照片，如果标本中有多个照片，只保存第一个
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool SavePhoto(string fileName)
        {
            // Null entries are skipped. Only the first non-null photo is written.
            foreach (Photo p in Photos)
            {
                if (p != null)
                {
                    return p.Save2File(fileName);
                }
            }
            return false;
        }

        /// <summary>
        /// 读取保存的Json文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static VSP Load(string fileName)
        {
            // Read errors are thrown, while parse errors return null.
            string data_str = File.ReadAllText(fileName, System.Text.Encoding.UTF8);
            try
            {
                // The file holds "class" rather than "_vsp_class", and TaxonInfo maps it back.
                return JsonConvert.DeserializeObject<VSP>(data_str);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
