/*
 * Describes an export layout as an ordered list of Field entries, read from a JSON define file or
 * built with AddField. GetRow turns one VSP into one value per field, finding each field's part
 * and member by the names Json.NET gives them, which are the same names used in .ocd files.
 * DBManager builds table columns from Fields and rows from GetRow, so both share one order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using selraTix.CSV;


namespace selraTix.Specimen
{
    /// <summary>
    /// 数据标准定义类
    /// </summary>
    public class DataStandard
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// 数据标准文件版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 数据标准字段定义
        /// </summary>
        public List<Field> Fields = new List<Field>();

        public DataStandard()
        { 
        
        }
        /// <summary>
        /// 从本机数据标准定义文件中读取
        /// </summary>
        /// <param name="DefineFile"></param>
        public DataStandard(string DefineFile)
        {
            //Load from define file
            if (System.IO.File.Exists(DefineFile))
            {
                // A missing file is not reported: Fields stays empty and ErrorMsg stays null.
                try
                {
                    // Version holds the define file path, not a value read from the file.
                    Version = DefineFile;
                    string str_Define = System.IO.File.ReadAllText(DefineFile, System.Text.Encoding.UTF8);
                    // Json.NET fills each Field through its setters, so DataType is normalised and
                    // an empty OCDTerm falls back to Term; a JSON null gives an empty list.
                    Fields = JsonConvert.DeserializeObject<List<Field>>(str_Define) ?? new List<Field>();
                }
                catch (Exception ex)
                {
                    // Any read or parse error leaves the standard empty and keeps the message.
                    Fields.Clear();
                    ErrorMsg = ex.Message;
                }
            }
        }

        /// <summary>
        /// 增加数据标准选项
        /// </summary>
        /// <param name="term">字段名称</param>
        /// <param name="chinese_term">中文名称</param>
        /// <param name="ocd_term">OCD字段名</param>
        /// <param name="datatype">数据类型</param>
        /// <param name="term_class">数据来源类</param>
        /// <param name="desc">标准描述</param>
        public void AddField(string term, string chinese_term, string ocd_term=null,
            string datatype = null, string term_class = null, string desc = null)
        {
            Field f = new Field
            {
                Term=term,
                ChineseTerm=chinese_term,
                OCDTerm=ocd_term,
                Class=term_class,
                DataType=datatype,
                Description=desc
            };
            Fields.Add(f);
        }
        /// <summary>
        /// 根据数据标准，从VSP读取数据标准字段
        /// </summary>
        /// <returns></returns>
        public Object GetField(VSP ocd, string fieldName)
        {
            // The Term match is exact and case-sensitive; an unknown name returns null.
            Field f = Fields.Find(x => x.Term == fieldName);
            if (f == null)
                return null;
            // Class and OCDTerm name the part and the member as the .ocd file names them.
            object part = string.IsNullOrEmpty(f.Class) ? ocd : GetMember(ocd, f.Class);
            // For example, Class Taxon with OCDTerm class reads VSP.Taxon, then
            // TaxonInfo._vsp_class through its JsonProperty attribute.
            return GetMember(part, f.OCDTerm);
        }

        private static readonly IContractResolver OcdNames = JsonSerializer.CreateDefault().ContractResolver;

        private static object GetMember(object target, string name)
        {
            if (target == null)
                return null;
            // A target that is not an object contract, such as a string or a list, yields null.
            JsonObjectContract contract = OcdNames.ResolveContract(target.GetType()) as JsonObjectContract;
            JsonProperty p = contract?.Properties.GetProperty(name, StringComparison.Ordinal);
            return p?.ValueProvider.GetValue(target);
        }

        /// <summary>
        /// 根据数据标准，从VSP读取ROW
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<object> GetRow(VSP data)
        { 
            // Duplicate Terms all read the first matching field, and members that cannot be
            // resolved give null cells.
            List<object> res = new List<object>();
            foreach (Field f in Fields)
            {
                res.Add(GetField(data, f.Term));
            }
            return res;
        }
        /// <summary>
        /// 根据数据标准，从VSP读取Titles
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<string > GetTitles(VSP data)
        {
            // Same order as the column names DBManager builds.
            List<string> res = new List<string>();
            foreach(Field f in Fields)
            {
                res.Add(f.Term);
            }
            return res;
        }
    }
}
