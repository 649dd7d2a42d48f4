/*
 * Each Write emits one table's class; disposing ends the output.
 */
using System;

namespace RenriTra.Toolkits
{
    /// <summary>
    /// 实体类写入器：每次写入一个表的实体类
    /// </summary>
    public interface IEntitiesWriter : IDisposable
    {
        void Write(DataTableModel model);
    }
}
