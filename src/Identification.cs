namespace selraTix.Specimen
{
    /// <summary>
    /// 同定信息
    /// </summary>
    public class Identification
    {
        /// <summary>
        /// 同定ID
        /// </summary>
        public string identificationID { get; set; }

        /// <summary>
        /// 学名（基础学名，对应表Identification_ScientificName）
        /// </summary>
        public string scientificName { get; set; }

        /// <summary>
        /// 俗名（基础俗名，对应表Identification_CommonName）
        /// </summary>
        public string commonName { get; set; }

        /// <summary>
        /// 同定人(OCD中为identifiedBy)
        /// </summary>
        public string identifiedBy { get; set; }

        /// <summary>
        /// 采集/记录标本或者观察时，同定时的日期
        /// </summary>
        public string dateIdentified { get; set; }

        /// <summary>
        /// 鉴定备注.
        /// </summary>
        public string identificationRemarks { get; set; }

    }
}
