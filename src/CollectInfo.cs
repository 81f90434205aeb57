namespace selraTix.Specimen
{
    /// <summary>
    /// 采集信息**非常重要**，可应用于标本查询、OpenBiomaps系统采标本库
    /// </summary>
    public class CollectInfo
    {
        /// <summary>
        /// 来自OCD元数据信息：http://rs.tdwg.org/dwc/terms/index.htm#occurrenceID
        /// occurrenceID是分配给单次出现的全局唯一标识符
        /// </summary>
        public string occurrenceID { get; set; }
        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#catalogNumber
        /// catalogNumber是在一个集合（或数据集）中识别
        /// </summary>
        public string catalogNumber { get; set; }
        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#recordedBy
        /// 在Occurrence核心的稿本版本上，只有当记录记录者名字或姓氏（srecordedBy）编组项中属性该术语的元素。我们将在稿本后继版本中修改元素核心类型
        /// </summary>
        public string recordedBy { get; set; }
        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#recordNumber
        /// 它的典型意义是对记录的唯一化识别
        /// </summary>
        public string recordNumber { get; set; }
        /// <summary>
        /// 现场记录号：http://rs.tdwg.org/dwc/terms/index.htm#fieldNumber
        /// 用于唯一描述记录者附属在一次事件中的记录
        /// </summary>
        public string fieldNumber { get; set; }
        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#countryCode
        /// 标准的国家代码，最好使用标准ISO代码。
        /// </summary>
        public string countryCode { get; set; }
        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#country
        /// 国家名:在WGSRPD级别1核心（LEVEL0扩充）术语应用
        /// </summary>
        public string country { get; set; }
        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#stateProvince
        /// 国家第一一级的的名字:在WGSRPD级别1核心（LEVEL1扩充）术语应用
        /// </summary>
        public string stateProvince { get; set; }
        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#county
        /// </summary>
        public string county { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#municipality
        /// </summary>
        public string municipality { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#locality
        /// 确切的发现地点
        /// </summary>
        public string locality { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#verbatimLocality
        /// 不用格式化处理的记录中原始发现地
        /// </summary>
        public string verbatimLocality { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#habitat
        /// An ecological habitat
        /// </summary>
        public string habitat { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#minimumElevationInMeters
        /// 以米为单位的海拔最低限
        /// </summary>
        public string minimumElevationInMeters { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#maximumElevationInMeters
        /// 以米为单位的海拔最高限
        /// </summary>
        public string maximumElevationInMeters { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#verbatimElevation
        /// 对一个地区中心海拔高度字符较低和较高界限定值描述
        /// </summary>
        public string verbatimElevation { get; set; }


        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#minimumDepthInMeters
        /// 以米为单位低于海平面深度的下限，如果没有指定maximumDepthInMeters，那么应假定minimumDepthInMeters是被检测或采样的深度。
        /// </summary>
        public string minimumDepthInMeters { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#maximumDepthInMeters
        /// 以米为单位低于海平面深度的上限，如果没有指定maximumDepthInMeters，那么应假定minimumDepthInMeters是被检测或采样的深度。
        /// </summary>
        public string maximumDepthInMeters { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#verbatimDepth
        /// 对于一个地区中心深度以米为单位的较低和较高界限定值描述
        /// </summary>
        public string verbatimDepth { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#decimalLatitude
        /// </summary>
        public double decimalLatitude { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#decimalLongitude
        /// </summary>
        public double decimalLongitude { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#verbatimLatitude
        /// </summary>
        public string verbatimLatitude { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#verbatimLongitude
        /// </summary>
        public string verbatimLongitude { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#locationRemarks
        /// </summary>
        public string locationRemarks { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#day
        /// </summary>
        public string Day { set; get; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#month
        /// </summary>
        public string Month { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#year
        /// </summary>
        public string Year { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#eventDate
        /// 此字段应标准ISO8601格式
        /// </summary>
        public string eventDate { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#verbatimEventDate
        /// </summary>
        public string verbatimEventDate { get; set; }

        /// <summary>
        /// 来自OCD元数据标准：http://rs.tdwg.org/dwc/terms/index.htm#fieldNotes
        /// </summary>
        public string fieldNotes { get; set; }
    }
}
