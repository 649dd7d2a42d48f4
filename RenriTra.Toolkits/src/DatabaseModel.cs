using System;
using System.Collections.Generic;

namespace RenriTra.Toolkits
{
    /// <summary>
    /// 数据库对象
    /// </summary>
    public class DatabaseModel
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// 数据库名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 输出路径
        /// </summary>
        public string OutputPath { get; set; }
        /// <summary>
        /// 所有表
        /// </summary>
        public List<DataTableModel> Tables { get; set; }

        public DatabaseModel()
        {
            // Starts as an empty list, not null, so tables can be added right away; the public
            // setter can still replace it, even with null.
            Tables = new List<DataTableModel>();
        }
    }

    /// <summary>
    /// 表对象
    /// </summary>
    public class DataTableModel
    {
        /// <summary>
        /// 命名空间
        /// </summary>
        public string Namespace { get; set; }
        /// <summary>
        /// 表名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 所有字段
        /// </summary>
        public List<DataColumnModel> Columns { get; set; }

        public DataTableModel()
        {
            // Same rule for columns: a new table has an empty list until the setter replaces it.
            Columns = new List<DataColumnModel>();
        }
    }

    /// <summary>
    /// 数据表字段
    /// </summary>
    public class DataColumnModel
    {
        /// <summary>
        /// These flags default to false, so a column is not a key, not auto-increment and not
        /// nullable unless set.
        /// </summary>
        public bool AutoIncrement { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool AllowDBNull { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public String Name { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public String DataType { get; set; }
    }
}
