using System;
using System.IO;
using UIDataManage.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UIDataManage.Tests
{
    /// <summary>
    /// Makes SysFrameDao.Instance's database once, from the schema the library ships, with the
    /// library's own ExcuteSqlFile.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            string dbPath = SysFrameDao.Instance.DataPath;
            File.Delete(dbPath);
            SysFrameDao.Instance.ExcuteSqlFile(Path.Combine(AppContext.BaseDirectory, "AppData", "SysFrameConfig.sql"), dbPath);
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
