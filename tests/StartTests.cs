/*
 * Checks that the program's private CopyData step builds Data.mdb from the seed when the file is
 * missing and leaves an existing file alone. The test resets to the seed, checks the table list
 * and two Tmp1007 rows, then overwrites the file and calls CopyData by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;
using Xunit;

namespace DiectMaketing.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Same path that TestBase.FreshDatabase deletes before calling CopyData.
        /// </summary>
        static readonly string DataPath = Path.Combine(TestBase.ApplicationBase, "Data", "Data.mdb");

        [Fact]
        public void MissingDatabaseIsCreatedFromSeedAndExistingOneIsKept()
        {
            TestBase.FreshDatabase();

            var tables = new List<string>();
            using (var connection = new SqliteConnection("Data Source=" + DataPath))
            {
                connection.Open();
                var command = new SqliteCommand("select name from sqlite_master where type='table'", connection);
                using (var reader = command.ExecuteReader())
                    while (reader.Read()) tables.Add(reader.GetString(0));
                command = new SqliteCommand("select count(*) from Tmp1007 where TmpId in (1,4)", connection);
                // The count comes back as a long, so the expected value is 2L.
                Assert.Equal(2L, command.ExecuteScalar());
            }
            foreach (var table in new[] { "ClientInfo", "ClientType", "DepartmentKeyin", "GenJin", "GenJinXiangXi",
                "DayPrompting", "Conference", "Course", "PlannedTarget", "ProductBrand", "ProductType", "ProductInfo",
                "Purchase", "Sales", "Wzscj", "Tmp1007", "helpword" })
                Assert.Contains(table, tables);

            // Plain text here shows whether CopyData overwrites an existing file.
            File.WriteAllText(DataPath, "kept");
            typeof(Program).GetMethod("CopyData", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal("kept", File.ReadAllText(DataPath));
            // Restores the seed so later tests do not open the "kept" text file.
            TestBase.FreshDatabase();
        }
    }
}
