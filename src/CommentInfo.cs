namespace selraTix.Specimen
{
    /// <summary>
    /// Comment信息
    /// </summary>
    public class CommentInfo
    {
        /// <summary>
        /// 操作ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 注释用户ID
        /// </summary>
        public string userID { get; set; }

        /// <summary>
        /// 注释
        /// </summary>
        public string comment { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string time { get; set; }
    }
}
