namespace selraTix.Specimen
{
    /// <summary>
    /// 元数据部分
    /// </summary>
    public class MetadataInfo
    {
        /// <summary>
        /// 语言
        /// </summary>
        public string language { get; set; }
        /// <summary>
        /// 数据集名称
        /// </summary>
        public string datasetName { get; set; }
        /// <summary>
        /// 数据集ID
        /// </summary>
        public string datasetID { get; set; }
        /// <summary>
        /// 数据集下载地址
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// 数据下载时间
        /// </summary>
        public string downloadTime { get; set; }
    }
}
