/*
 * Each test class built on this one gets a database rebuilt from schema.sql before every test.
 * xUnit makes a new instance per test, so this constructor deletes ElriNix.db and runs the script
 * on a new SQLite connection, and AddJob then saves through TWEntities. Parallel runs are turned
 * off because every test shares that one file.
 */
using System;
using System.Data.Common;
using System.IO;
using ElriNix.Data;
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
            // File.Delete does not throw when the file is absent, so the first run needs no setup.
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

        /// <summary>Posts a job under the seeded recruiter.</summary>
        protected static Job AddJob()
        {
            var db = new TWEntities();
            var job = new Job { JobId = Guid.NewGuid(), RecruiterId = new Guid(RecruiterId), JobTitle = "Analyst", JobLongDesc = "Analyse recruiting data" };
            db.Jobs.AddObject(job);
            // The job is saved before it is returned, so a new TWEntities made later in the test
            // can read the row back.
            db.SaveChanges();
            return job;
        }
    }
}
