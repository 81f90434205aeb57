/*
 * Describes one export column: its Term, a Chinese label, where its value sits in a VSP (Class and
 * OCDTerm) and its .NET type name. Setters normalise input, so DataType always gives one of four
 * type names and OCDTerm falls back to Term.
 */
using System;

namespace selraTix.Specimen
{
    public class Field
    {
        /// <summary>
        /// Empty means OCDTerm follows Term.
        /// </summary>
        private string _OCDTerm = "";
        public string ChineseTerm { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// 导入到OCD的字段名
        /// 默认与Term相同
        /// </summary>
        public string OCDTerm
        {
            get 
            {
                // For example, Term catalogNumber with no OCDTerm reads the member catalogNumber.
                if (string.IsNullOrEmpty(_OCDTerm))
                    return Term;
                else
                    return _OCDTerm;
            }
            set 
            {
                // Empty values are ignored, so once OCDTerm is set it cannot be reset to follow
                // Term.
                if (!string.IsNullOrEmpty(value) )
                    _OCDTerm = value;
            }
        }
        /// <summary>
        /// Empty means the member is read from the VSP itself; otherwise it names a VSP member such
        /// as Taxon.
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// Starts as System.String, so a Field never given a type exports text.
        /// </summary>
        private string _DataType = "System.String" ;

        /// <summary>
        /// 数据类型
        /// 默认为字符(TEXT, VARCHAR, NVARCHAR，统一为：System.String)
        /// </summary>
        public string DataType
        { 
            get 
            {
                if (!string.IsNullOrEmpty(_DataType))
                    return _DataType;
                else
                    return "System.String";     
            }
            // Stores a full .NET type name that DataTable columns can use. Matching is
            // case-insensitive. For example, "Int" becomes "System.Int32", and an unknown name
            // such as "float" becomes "System.String". A full name such as "System.Int32" is kept.
            set 
            {
                if (string.IsNullOrEmpty(value))
                {
                    _DataType = "System.String";
                    return ;
                }
                // Lowercasing makes Date, DATE and date all map to System.DateTime.
                string v = value.ToLower();
                switch (v)
                {
                    case "string":
                    case "system.string":
                        _DataType = "System.String";
                        break;
                    case "int":
                    case "system.int32":
                        _DataType = "System.Int32";
                        break;
                    case "double":
                    case "system.double":
                        _DataType = "System.Double";
                        break;
                    case "date":
                    case "datetime":
                    case "system.datetime":
                        _DataType = "System.DateTime";
                        break;
                    default:
                        _DataType = "System.String";
                        break;
                }
            }
        }
        public string Description { get; set; }

    }
}
