namespace selraTix.Specimen
{
    /// <summary>
    /// 版权信息
    /// </summary>
    public class CopyrightInfo
    {
        /// <summary>
        /// 版权机构
        /// </summary>
        public string institution { get; set; }
        /// <summary>
        /// 版权机构主页
        /// </summary>
        public string website { get; set; }
        /// <summary>
        /// 版权机构URL
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// ，类型DublinCore
        /// </summary>
        public string accessRights { get; set; }
        /// <summary>
        /// Written and read as a plain string. No value is checked or normalised here.
        /// </summary>
        public string bibliographicCitation { get; set; }
        public string rightsHolder { get; set; }

        /// <summary>
        /// Free text, copied as given into the JSON file.
        /// </summary>
        public string license { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string contact { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string email { get; set; }
    }
}
