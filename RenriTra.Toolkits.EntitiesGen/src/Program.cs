/*
 * Loads settings from EntitiesGen.config and runs the generator with their writer type, database
 * and single-file option.
 */
using System;

namespace RenriTra.Toolkits.EntitiesGen
{
    class Program
    {
        static void Main(string[] args)
        {
            SqlSchema schema = new SqlSchema();
            ConfigModel cfg = schema.LoadFromConfig("EntitiesGen.config");
            IEntitiesGenerator generator = new EntitiesGenerator();
            generator.GenerateCode(cfg.WriterType, cfg.Database, cfg.SingleFile);

            Console.WriteLine("continues...");
            // Waits for console input before the program exits.
            Console.Read();
        }
    }
}
