using System;
using System.Data.Common;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElriNix.Tests
{
    /// <summary>A fresh database made from the schema script for each test.</summary>
    public abstract class Database
    {
        protected const string RecruiterId = "3f2b8c1e-5d4a-4e7b-9c6f-1a2b3c4d5e6f";

        protected Database()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElriNix.db");
            File.Delete(file);
            using (var connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + file;
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
                command.ExecuteNonQuery();
            }
        }
    }
}
