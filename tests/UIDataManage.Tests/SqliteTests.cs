using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using UIDataManage.Sqlite;
using Xunit;

namespace UIDataManage.Tests
{
    [Collection("Database")]
    public class SqliteTests
    {
        [Fact]
        public void ExcuteSqlFileRunsOnlyTheBlocks()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string sqlFile = Path.Combine(folder, "make.sql");
            string dbFile = Path.Combine(folder, "made.db");
            File.WriteAllLines(sqlFile, new[]
            {
                "CREATE TABLE outside (x INTEGER);",
                "--start",
                "CREATE TABLE t (x INTEGER,",
                "  y TEXT);",
                "--end",
                "INSERT INTO t VALUES (9, 'outside');",
                "--start",
                "INSERT INTO t VALUES (1, 'inside');",
                "--end",
            });

            SysFrameDao.Instance.ExcuteSqlFile(sqlFile, dbFile);

            SqliteDao dao = new SqliteDao(dbFile);
            DataTable rows = dao.ExecQueryCmd("SELECT x, y FROM t");
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("inside", rows.Rows[0]["y"]);
            Assert.Equal(0L, dao.ExecQueryCmd("SELECT count(*) FROM sqlite_master WHERE name = 'outside'").Rows[0][0]);
            dao.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DaoRunsQueriesAndStatementsAndReopensAfterDispose()
        {
            SysFrameDao dao = SysFrameDao.Instance;
            Assert.Equal(1, dao.ExecuteNonQuery("INSERT INTO SYS_T_D_UIControlType (id0, name) VALUES (1, 'Button')"));
            Assert.Equal(1, dao.ExecuteNonQuery("INSERT INTO SYS_T_D_UIControlType (id0, name) VALUES (@id, @name)",
                new SQLiteParameter[] { new SQLiteParameter("@id", 2), new SQLiteParameter("@name", "Check") }));
            Assert.Equal(2, dao.GetTableData("SYS_T_D_UIControlType").Rows.Count);

            dao.Dispose();
            Assert.Equal(ConnectionState.Closed, dao.GetConnection().State);
            Assert.Equal("Check", dao.ExecQueryCmd("SELECT name FROM SYS_T_D_UIControlType WHERE id0 = 2").Rows[0][0]);
            Assert.Equal(ConnectionState.Open, dao.GetConnection().State);

            Assert.Empty(dao.ExecQueryCmd("SELECT * FROM no_such_table").Rows);
            Assert.Equal(2, dao.ExecuteNonQuery("DELETE FROM SYS_T_D_UIControlType"));
            Assert.Null(new SqliteDao(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db")).GetConnection());
        }

        [Fact]
        public void HelperCommitsOnItsOwnConnectionAndChecksItsArguments()
        {
            string connStr = "Data Source=" + SysFrameDao.Instance.DataPath + ";Version=3;";
            SQLiteConnection conn = SysFrameDao.Instance.GetConnection();

            Assert.Equal(1, SqliteHelper.ExecuteNonQuery(connStr, "INSERT INTO SYS_T_D_UIMenu (id0, control_id) VALUES (1, 5)", CommandType.Text));
            Assert.Equal(1, SqliteHelper.ExecuteNonQuery(connStr, "UPDATE SYS_T_D_UIMenu SET control_id = @control WHERE id0 = 1", CommandType.Text,
                new SQLiteParameter("@control", 6)));
            DataTable rows = SqliteHelper.ExecuteDataTable(conn, "SELECT control_id FROM SYS_T_D_UIMenu WHERE id0 = @id", CommandType.Text, new SQLiteParameter("@id", 1));
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(6L, rows.Rows[0][0]);

            Assert.Throws<SQLiteException>(() => SqliteHelper.ExecuteDataTable(conn, "SELECT * FROM no_such_table", CommandType.Text));
            Assert.Throws<ArgumentNullException>(() => SqliteHelper.ExecuteNonQuery("", "DELETE FROM SYS_T_D_UIMenu", CommandType.Text));
            Assert.Throws<ArgumentNullException>(() => SqliteHelper.ExecuteNonQuery(connStr, "", CommandType.Text, new SQLiteParameter[0]));

            SqliteHelper.ExecuteNonQuery(connStr, "DELETE FROM SYS_T_D_UIMenu", CommandType.Text);
        }
    }
}
