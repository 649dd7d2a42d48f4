/*
 * Checks the generator end to end against a sample database. It reads the schema through the
 * config and verifies column flags and namespace. It then generates into a random temp folder,
 * first one file per table and then one combined file.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using RenriTra.Toolkits.EntitiesGen;
using Xunit;

// Needs the stand-in database of stubs/start-db.sh.
public class EntitiesGenTests
{
    [Fact]
    public void GeneratesEntitiesOfTheSampleDatabase()
    {
        ConfigModel cfg = new SqlSchema().LoadFromConfig("EntitiesGen.config");
        // ToDictionary throws if two tables share a name, for example in different schemas.
        var tables = cfg.Database.Tables.ToDictionary(t => t.Name);
        var id = tables["Customer"].Columns.Single(c => c.Name == "ID");
        var lineNo = tables["OrderLine"].Columns.Single(c => c.Name == "LineNo");
        var birthday = tables["Customer"].Columns.Single(c => c.Name == "Birthday");
        Assert.Equal(("Int32", true, true, false), (id.DataType, id.AutoIncrement, id.IsPrimaryKey, id.AllowDBNull));
        Assert.Equal((false, true, false), (lineNo.AutoIncrement, lineNo.IsPrimaryKey, lineNo.AllowDBNull));
        Assert.Equal(("DateTime", false, false, true), (birthday.DataType, birthday.AutoIncrement, birthday.IsPrimaryKey, birthday.AllowDBNull));
        Assert.Equal("RenriTra.Entities", tables["Product"].Namespace);

        // A fresh random folder keeps runs apart, and its each and single subfolders separate the
        // two modes.
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        cfg.Database.OutputPath = Path.Combine(dir, "each");
        new EntitiesGenerator().GenerateCode(cfg.WriterType, cfg.Database, false);
        Assert.Equal(new[] { "Customer.cs", "OrderLine.cs", "Product.cs" },
            Directory.GetFiles(cfg.Database.OutputPath).Select(Path.GetFileName).OrderBy(n => n));
        Assert.Contains("public partial class Customer : EntityBase, IEntity", File.ReadAllText(Path.Combine(cfg.Database.OutputPath, "Customer.cs")));

        cfg.Database.OutputPath = Path.Combine(dir, "single");
        new EntitiesGenerator().GenerateCode(cfg.WriterType, cfg.Database, true);
        Assert.Equal(new[] { "Sample.cs" }, Directory.GetFiles(cfg.Database.OutputPath).Select(Path.GetFileName));
        // One class per table, three in all, lands in the single file.
        Assert.Equal(3, Regex.Matches(File.ReadAllText(Path.Combine(cfg.Database.OutputPath, "Sample.cs")), "partial class").Count);
        // Reached only when every assertion passes, so a failed run leaves the folder behind.
        Directory.Delete(dir, true);
    }
}
