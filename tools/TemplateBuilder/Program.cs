// Makes the empty data files a new database is copied from (DatabaseConnect.CreateNewFile), through
// the Jet stand-in: TS5Empty.dat and TS5EmptyTrial.dat, each with its password, holding every batch of
// the schema script after its first two (CREATE DATABASE and USE are for SQL Server), then the seed
// rows. The seed script's @Name values are the string resources of that name in the .resx file.
// Usage: TemplateBuilder <schema.sql> <seed.sql> <resources.resx> <output folder> <password> <trial password>
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Jet;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 6)
        {
            Console.Error.WriteLine("Usage: TemplateBuilder <schema.sql> <seed.sql> <resources.resx> <output folder> <password> <trial password>");
            return 2;
        }
        string[] schema = Regex.Split(File.ReadAllText(args[0]), @"^\s*GO\s*$", RegexOptions.Multiline).Skip(2).ToArray();
        string seed = File.ReadAllText(args[1]);
        int trial = Regex.Match(seed, @"^-- TS5EmptyTrial\.dat only\s*$", RegexOptions.Multiline).Index;
        Dictionary<string, string> strings = XDocument.Load(args[2]).Root.Elements("data")
            .Where(d => d.Attribute("type") == null).ToDictionary(d => "@" + (string)d.Attribute("name"), d => (string)d.Element("value"));
        Build(Path.Combine(args[3], "TS5Empty.dat"), args[4], schema.Concat(Statements(seed.Substring(0, trial))), strings);
        Build(Path.Combine(args[3], "TS5EmptyTrial.dat"), args[5], schema.Concat(Statements(seed)), strings);
        return 0;
    }

    /// <summary>The statements of a seed script: comment lines dropped, each statement ending with ";" at a line end.</summary>
    static IEnumerable<string> Statements(string script)
    {
        script = Regex.Replace(script, @"^--.*$", "", RegexOptions.Multiline);
        return Regex.Split(script, @";\s*$", RegexOptions.Multiline).Where(s => s.Trim().Length != 0);
    }

    static void Build(string file, string password, IEnumerable<string> statements, Dictionary<string, string> strings)
    {
        File.Delete(file);
        string connectionString = "Data Source=" + file + ";Jet OLEDB:Database Password=" + password;
        JetProviderFactory.CreateDatabase(connectionString);
        using (DbConnection connection = JetProviderFactory.Instance.CreateConnection())
        {
            connection.ConnectionString = connectionString;
            connection.Open();
            foreach (string sql in statements)
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    // Parameters in order of first appearance outside string literals, as the stand-in binds them.
                    foreach (string name in Regex.Matches(Regex.Replace(sql, "'[^']*'", ""), @"@\w+").Cast<Match>().Select(m => m.Value).Distinct())
                    {
                        DbParameter parameter = command.CreateParameter();
                        parameter.Value = strings[name];
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
        }
    }
}
