namespace selraTix.Specimen
{
    /// <summary>
    /// 标本相关信息
    /// </summary>
    public class SpecimenInfo
    {
        /// <summary>
        /// 在一个集合数据库中识别符
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#catalogNumber
        /// </summary>
        public string barcode { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#basisOfRecord
        /// </summary>
        public string basisOfRecord { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#lifeStage
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#typeStatus
        /// </summary>
        public string typeStatus { get; set; }

        /// <summary>
        /// 见http://specifythings.org/_media/resources/search_guide.pdf
        /// </summary>
        public string integrity { get; set; }
    }
}
