namespace selraTix.Specimen
{
    /// <summary>
    /// 分类元数据,OCD标准：http://rs.tdwg.org/dwc/terms/index.htm#Taxon
    /// </summary>
    public class TaxonInfo
    {
        /// <summary>
        /// 生物界
        /// </summary>
        public string kingdom { get; set; }
        /// <summary>
        /// 门
        /// </summary>
        public string phylum { get; set; }
        /// <summary>
        /// 纲
        /// </summary>
        [Newtonsoft.Json.JsonProperty("class")]
        public string _vsp_class { get; set; }
        /// <summary>
        /// 目
        /// </summary>
        public string order { get; set; }
        /// <summary>
        /// 科
        /// </summary>
        public string family { get; set; }
        /// <summary>
        /// 属
        /// </summary>
        public string genus { get; set; }
        /// <summary>
        /// 种
        /// </summary>
        public string species { get; set; }
        /// <summary>
        /// 亚种
        /// </summary>
        public string infraSpecificEpithet { get; set; }
        /// <summary>
        /// 分类阶元
        /// </summary>
        public string taxonRank { get; set; }
        /// <summary>
        /// 学名
        /// </summary>
        public string scientificName { get; set; }
        /// <summary>
        /// 俗名
        /// </summary>
        public string commonName { get; set; }
    }
}
