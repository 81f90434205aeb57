/*
 * Reports one record's outcome; when FilePath is null, ToString gives, for example, Success
 * -GUID:A1  -Path: -Message:Save Success!
 */
using System.Linq;
using System.Text;

namespace selraTix.Specimen
{
    /// <summary>
    /// 反馈消息
    /// </summary>
    public class ProcessMsg
    {
        public string GUID { get; set; }
        public string FilePath { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }

        public override string ToString()
        {
            StringBuilder res = new StringBuilder();
            // Null parts append nothing, and two spaces come before -Path.
            res.Append(Success ? "Success" : "Fail").Append(" -GUID:")
                .Append(GUID).Append(" ").Append(" -Path:").Append(FilePath)
                .Append(" -Message:").Append(Message);
            
            return res.ToString();
        }
    }
}
