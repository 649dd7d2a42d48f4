/*
 * Builds a ConfigModel from an XML config file and fills its table list from the live database
 * schema. The configured provider factory opens the connection and quotes identifiers. Each base
 * table then has its columns read by a schema-only query before it is added to Database.Tables.
 * That list must be non-null after deserialization.
 */
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml.Serialization;

namespace RenriTra.Toolkits.EntitiesGen
{
    /// <summary>
    /// 读取配置与数据库架构
    /// </summary>
    public class SqlSchema
    {
        public ConfigModel LoadFromConfig(string path)
        {
            ConfigModel cfg;
            using (Stream stream = File.OpenRead(path))
            {
                cfg = (ConfigModel)new XmlSerializer(typeof(ConfigModel)).Deserialize(stream);
            }

            // The factory's type name serves as its invariant name.
            DbProviderFactories.RegisterFactory(cfg.ProviderFactory, cfg.ProviderFactory);
            DbProviderFactory factory = DbProviderFactories.GetFactory(cfg.ProviderFactory);
            DbCommandBuilder builder = factory.CreateCommandBuilder();

            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = cfg.Database.ConnectionString;
                connection.Open();

                // The restrictions go by catalog, schema, table name and table type. The nulls
                // leave the first three open, and the last keeps views out.
                foreach (DataRow row in connection.GetSchema("Tables", new[] { null, null, null, "BASE TABLE" }).Rows)
                {
                    DataTableModel table = new DataTableModel { Namespace = cfg.Namespace, Name = (string)row["TABLE_NAME"] };
                    // Schema and name are quoted separately, so with SQL Server quoting dbo and
                    // Order Line become [dbo].[Order Line].
                    this.LoadColumns(connection, builder.QuoteIdentifier((string)row["TABLE_SCHEMA"]) + "." + builder.QuoteIdentifier(table.Name), table);
                    cfg.Database.Tables.Add(table);
                }
            }

            return cfg;
        }

        private void LoadColumns(DbConnection connection, string tableName, DataTableModel table)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT * FROM " + tableName;
                // SchemaOnly returns column metadata without fetching rows. KeyInfo is what fills
                // IsKey.
                using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                {
                    foreach (DbColumn column in reader.GetColumnSchema())
                    {
                        // A nullable flag counts as set only when the provider reports true.
                        // DataType.Name gives short CLR names such as Int32.
                        table.Columns.Add(new DataColumnModel
                        {
                            Name = column.ColumnName,
                            DataType = column.DataType.Name,
                            AllowDBNull = column.AllowDBNull == true,
                            AutoIncrement = column.IsAutoIncrement == true,
                            IsPrimaryKey = column.IsKey == true
                        });
                    }
                }
            }
        }
    }
}
