/*
 * Holds one sync target's ID, title, URL and description as plain text.
 */
namespace selraTix.Specimen
{
    /// <summary>
    /// 同步信息
    /// </summary>
    public class SyncSite
    {
        public string websiteID { get; set; }
        public string title { get; set; }
        public string url { get; set; }
        public string description { get; set; }

    }
}
