namespace selraTix.Specimen
{
    /// <summary>
    /// 存储信息，目前仅用于记录标本存放位置信息
    /// </summary>
    public class StorageInfo
    {
        /// <summary>
        /// 标本存放位置ID
        /// </summary>
        public string storageID { get; set; }
        /// <summary>
        /// 标本存放位置描述
        /// </summary>
        public string description { get; set; }

    }
}
