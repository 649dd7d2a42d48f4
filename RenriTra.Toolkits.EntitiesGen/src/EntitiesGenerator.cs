/*
 * Turns a loaded DatabaseModel into C# files in its OutputPath, either one per table or one for
 * the whole database. Each file gets its own writer, built from a type name around a newly created
 * file stream, and the writer is disposed once its tables are written.
 */
using System;
using System.IO;

namespace RenriTra.Toolkits.EntitiesGen
{
    /// <summary>
    /// 实体类代码生成器
    /// </summary>
    public interface IEntitiesGenerator
    {
        void GenerateCode(string writerType, DatabaseModel database, bool singleFile);
    }

    public class EntitiesGenerator : IEntitiesGenerator
    {
        public void GenerateCode(string writerType, DatabaseModel database, bool singleFile)
        {
            // Also creates missing parent folders and does nothing if the folder exists;
            // File.Create below needs it.
            Directory.CreateDirectory(database.OutputPath);

            if (singleFile)
            {
                // The file is named after the database, so a database named Sample gives
                // Sample.cs.
                using (IEntitiesWriter writer = this.CreateWriter(writerType, database, database.Name))
                {
                    foreach (var table in database.Tables)
                    {
                        writer.Write(table);
                    }
                }
                return;
            }

            foreach (var table in database.Tables)
            {
                using (IEntitiesWriter writer = this.CreateWriter(writerType, database, table.Name))
                {
                    writer.Write(table);
                }
            }
        }

        private IEntitiesWriter CreateWriter(string writerType, DatabaseModel database, string fileName)
        {
            Stream stream = File.Create(Path.Combine(database.OutputPath, fileName + ".cs"));
            // Throws rather than returning null when the name cannot be resolved; the type needs a
            // public constructor taking a Stream.
            return (IEntitiesWriter)Activator.CreateInstance(Type.GetType(writerType, true), stream);
        }
    }
}
