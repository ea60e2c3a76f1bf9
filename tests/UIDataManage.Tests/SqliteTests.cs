/*
 * Tests the SQLite layer directly. One test checks that ExcuteSqlFile runs only statements between
 * --start and --end lines. Another runs queries and statements through the singleton dao and
 * checks that it reopens after Dispose. A third uses SqliteHelper on its own connection, including
 * its error cases. Each test deletes the rows it adds from the shared database.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using UIDataManage.Sqlite;
using Xunit;

namespace UIDataManage.Tests
{
    [Collection("Database")]
    public class SqliteTests
    {
        /// <summary>
        /// The file mixes statements inside and outside the marker pairs, one of them split over
        /// two lines.
        /// </summary>
        [Fact]
        public void ExcuteSqlFileRunsOnlyTheBlocks()
        {
            // A GUID-named folder keeps this database apart from the shared one and from earlier
            // runs.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string sqlFile = Path.Combine(folder, "make.sql");
            string dbFile = Path.Combine(folder, "made.db");
            File.WriteAllLines(sqlFile, new[]
            {
                "CREATE TABLE outside_before (x INTEGER);",
                "--start",
                "CREATE TABLE first (x INTEGER,",
                "  y TEXT);",
                "--end",
                "CREATE TABLE outside_between (x INTEGER);",
                "--start",
                "CREATE TABLE second (x INTEGER);",
                "--end",
            });

            SysFrameDao.Instance.ExcuteSqlFile(sqlFile, dbFile);

            SqliteDao dao = new SqliteDao(dbFile);
            // sqlite_master lists tables in creation order, so exactly "first" then "second" means
            // both outside statements were skipped.
            string[] tables = dao.GetTableData("sqlite_master").Rows.Cast<DataRow>().Select(row => (string)row["name"]).ToArray();
            Assert.Equal(new[] { "first", "second" }, tables);
            // Two columns show the two-line statement was joined and run whole.
            Assert.Equal(2, dao.GetTableData("first").Columns.Count);
            // The connection is disposed before the folder is deleted, so the database file is
            // released first.
            dao.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The two inserts are later deleted, leaving SYS_T_D_UIControlType as it was.
        /// </summary>
        [Fact]
        public void DaoRunsQueriesAndStatementsAndReopensAfterDispose()
        {
            SysFrameDao dao = SysFrameDao.Instance;
            foreach (string name in new[] { "Button", "Check" })
            {
                Assert.Equal(1, dao.ExecuteNonQuery("INSERT INTO SYS_T_D_UIControlType (name) VALUES (@name)",
                    new SQLiteParameter[] { new SQLiteParameter("@name", name) }));
            }
            Assert.Equal(2, dao.GetTableData("SYS_T_D_UIControlType").Rows.Count);

            dao.Dispose();
            Assert.Equal(ConnectionState.Closed, dao.GetConnection().State);
            // Querying after Dispose is expected to reopen the connection; ORDER BY id0 puts
            // "Check" second.
            Assert.Equal("Check", dao.ExecQueryCmd("SELECT name FROM SYS_T_D_UIControlType ORDER BY id0").Rows[1][0]);
            Assert.Equal(ConnectionState.Open, dao.GetConnection().State);

            // ExecQueryCmd is expected to give an empty table on a bad query rather than throw.
            Assert.Empty(dao.ExecQueryCmd("SELECT * FROM no_such_table").Rows);
            Assert.Equal(2, dao.ExecuteNonQuery("DELETE FROM SYS_T_D_UIControlType"));
            // A SqliteDao on a path with no database file is expected to have no connection.
            Assert.Null(new SqliteDao(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db")).GetConnection());
        }

        [Fact]
        public void HelperCommitsOnItsOwnConnectionAndChecksItsArguments()
        {
            string connStr = "Data Source=" + SysFrameDao.Instance.DataPath + ";Version=3;";
            SQLiteConnection conn = SysFrameDao.Instance.GetConnection();

            // The helper opens its own connection from the string; reading the row back through
            // the dao's connection shows the insert was committed.
            Assert.Equal(1, SqliteHelper.ExecuteNonQuery(connStr, "INSERT INTO SYS_T_D_UIMenu (id0, control_id) VALUES (@id, @control)", CommandType.Text,
                new SQLiteParameter("@id", 1), new SQLiteParameter("@control", 6)));
            DataTable rows = SqliteHelper.ExecuteDataTable(conn, "SELECT control_id FROM SYS_T_D_UIMenu WHERE id0 = @id", CommandType.Text, new SQLiteParameter("@id", 1));
            Assert.Equal(1, rows.Rows.Count);
            // SQLite returns INTEGER columns as Int64, hence 6L.
            Assert.Equal(6L, rows.Rows[0][0]);

            Assert.Equal(1, SqliteHelper.ExecuteNonQuery(connStr, "DELETE FROM SYS_T_D_UIMenu", CommandType.Text));
            Assert.Empty(SysFrameDao.Instance.GetTableData("SYS_T_D_UIMenu").Rows);

            // Unlike ExecQueryCmd, ExecuteDataTable lets the SQLite error through.
            Assert.Throws<SQLiteException>(() => SqliteHelper.ExecuteDataTable(conn, "SELECT * FROM no_such_table", CommandType.Text));
            // An empty connection string or empty command text is rejected with
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => SqliteHelper.ExecuteNonQuery("", "DELETE FROM SYS_T_D_UIMenu", CommandType.Text));
            Assert.Throws<ArgumentNullException>(() => SqliteHelper.ExecuteNonQuery(connStr, "", CommandType.Text, new SQLiteParameter[0]));
        }
    }
}
