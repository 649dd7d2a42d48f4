namespace RenriTra.Toolkits.EntitiesGen
{
    /// <summary>
    /// EntitiesGen.config 的配置
    /// </summary>
    public class ConfigModel
    {
        /// <summary>
        /// 写入器类型（程序集限定名）
        /// </summary>
        public string WriterType { get; set; }
        /// <summary>
        /// 实体类的命名空间
        /// </summary>
        public string Namespace { get; set; }
        /// <summary>
        /// ADO.NET 提供程序工厂类型（程序集限定名）
        /// </summary>
        public string ProviderFactory { get; set; }
        /// <summary>
        /// 所有表写入一个文件
        /// </summary>
        public bool SingleFile { get; set; }
        public DatabaseModel Database { get; set; }
    }
}
