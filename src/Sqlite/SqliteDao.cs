/*
 * Wraps one SQLite database file with a single lazily opened connection that every query and
 * command on the instance reuses. GetConnection creates and opens that connection on first use,
 * ExecQueryCmd and the ExecuteNonQuery overloads hand it to SqliteHelper, and Dispose closes it.
 * ExcuteSqlFile works separately: it opens its own connection to the path it is given and runs
 * marked blocks from a script.
 */
using System;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using System.IO;

namespace UIDataManage.Sqlite
{
    public class SqliteDao : IDisposable
    {
        /// <summary>
        /// Created once by GetConnection and kept for the life of the instance; Dispose closes it
        /// but leaves it set.
        /// </summary>
        private SQLiteConnection conn;
        public string DataPath { get; private set; }

        public SqliteDao(string filePath)
        {
            DataPath = filePath;
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        public void Dispose()
        {
            // Because conn stays assigned, a later GetConnection returns the closed connection,
            // and SqliteHelper.PrepareCommand reopens it before running.
            if (conn != null && conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 获取数据库链接
        /// </summary>
        /// <returns>返回SQLiteConnection</returns>
        public SQLiteConnection GetConnection()
        {
            if (conn == null)
            {
                // A missing file gives null and leaves conn unset, so the next call checks for the
                // file again.
                if (!File.Exists(this.DataPath))
                {
                    return null;
                }

                conn = new SQLiteConnection(string.Format("Data Source={0};Version=3;", DataPath));
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();     //初始化连接，并且打开
                }
            }
            return conn;
        }

        /// <summary>
        /// 执行一句sql查询
        /// </summary>
        /// <param name="querySql">sql语句</param>
        /// <returns></returns>
        public DataTable ExecQueryCmd(string querySql)
        {
            SQLiteConnection conn = GetConnection();
            using (SQLiteCommand cmd = new SQLiteCommand(querySql, conn))
            {
                return SqliteHelper.ExecuteDataTable(conn, cmd);
            }
        }

        /// <summary>
        /// 通过表名获取表中所有数据
        /// </summary>
        /// <param name="tabName">表名</param>
        /// <returns>DataTable</returns>
        public DataTable GetTableData(string tabName)
        {
            // The table name is placed into the SQL as given, without brackets.
            return ExecQueryCmd("SELECT * FROM " + tabName);
        }

        /// <summary>
        /// 从一个文件中批量执行所有语句
        /// </summary>
        /// <param name="sqlFilePath"></param>
        /// <param name="dbPath"></param>
        public void ExcuteSqlFile(string sqlFilePath, string dbPath)
        {
            // Uses its own connection to dbPath, not conn or DataPath, and closes it when the
            // script ends.
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + dbPath + ";Version=3;"))
            {
                connection.Open();
                using (FileStream stream = new FileStream(sqlFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        string contents = "";
                        string cmdText = "";

                        bool isExcuteSql = false;
                        // Only text between a line containing --start and a line containing --end
                        // is run. The marker lines themselves are not added, other lines are
                        // dropped, and lines are joined with spaces: --start, CREATE TABLE t(x);,
                        // --end runs " CREATE TABLE t(x);". Each block runs on its own with no
                        // surrounding transaction, so an error stops the file with earlier blocks
                        // already applied, and a block with no --end is never run.
                        while ((contents = sr.ReadLine()) != null)
                        {
                            contents = contents.Trim();
                            if (contents.Contains("--start"))
                            {
                                isExcuteSql = true;
                                continue;
                            }
                            else if (contents.Contains("--end"))
                            {
                                isExcuteSql = false;
                                using (SQLiteCommand cmd = new SQLiteCommand(cmdText, connection))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                cmdText = "";
                            }

                            if (isExcuteSql)
                            {
                                cmdText = cmdText + " " + contents;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 执行非查询类SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql)
        {
            // Runs inside its own transaction from SqliteHelper, which commits on success and
            // rolls back and rethrows on failure. Returns the affected row count.
            SQLiteConnection conn = GetConnection();
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                return SqliteHelper.ExecuteNonQuery(conn, cmd);
            }
        }

        /// <summary>
        /// 执行带参数的SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param">参数列表</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql, SQLiteParameter[] param)
        {
            SQLiteConnection conn = GetConnection();
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                return SqliteHelper.ExecuteNonQuery(conn, cmd, param);
            }
        }


    }
}
