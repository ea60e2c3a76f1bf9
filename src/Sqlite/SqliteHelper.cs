/*
 * Static helpers that run SQLite commands either as non-queries inside a transaction or as queries
 * filled into a DataTable. Every public method goes through PrepareCommand, which opens the
 * connection if needed, sets the text and type, starts a ReadCommitted transaction when asked, and
 * attaches parameters. The non-query helpers commit on success and roll back and rethrow on
 * failure, while the query helpers use no transaction.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace UIDataManage.Sqlite
{
    public sealed class SqliteHelper
    {
        /// <summary>
        /// 执行一段SQL语句
        /// </summary>
        /// <param name="con"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(SQLiteConnection con, SQLiteCommand cmd)
        {
            // Reuses cmd.CommandText and cmd.CommandType, so the caller must set them on the
            // command beforehand. PrepareCommand creates the transaction because useTrans is true.
            int val = 0;
            SQLiteTransaction trans = null;
            PrepareCommand(cmd, con, ref trans, true, cmd.CommandType, cmd.CommandText, null);
            try
            {
                // Returns the number of rows the statement changed; the transaction covers only
                // this one statement.
                val = cmd.ExecuteNonQuery();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Rollback();
                throw e;
            }
            return val;
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        /// <param name="con"></param>
        /// <param name="cmd"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(SQLiteConnection con, SQLiteCommand cmd, params SQLiteParameter[] cmdParms)
        {
            // Works like the overload above, with the given parameters appended to cmd.Parameters.
            // Called with none, cmdParms is an empty array and nothing is added.
            int val = 0;
            SQLiteTransaction trans = null;
            PrepareCommand(cmd, con, ref trans, true, cmd.CommandType, cmd.CommandText, cmdParms);
            try
            {
                val = cmd.ExecuteNonQuery();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Rollback();
                throw e;
            }
            return val;
        }

        /// <summary>
        /// 执行可以使用PrepareCommand的命令
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="commandText"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string connectionString, string commandText, CommandType commandType)
        {
            int result = 0;
            // A null or empty string fails fast with ArgumentNullException before any connection
            // is created.
            if (connectionString == null || connectionString.Length == 0)
                throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0)
                throw new ArgumentNullException("commandText");

            SQLiteCommand cmd = new SQLiteCommand();

            // Uses a fresh connection per call, opened by PrepareCommand and closed when the using
            // block ends, so nothing is shared with SqliteDao's connection.
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                SQLiteTransaction trans = null;
                PrepareCommand(cmd, conn, ref trans, true, commandType, commandText, null);
                try
                {
                    result = cmd.ExecuteNonQuery();
                    trans.Commit();
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    throw e;
                }
            }

            return result;
        }

        /// <summary>
        /// 执行带参数的SQll
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="commandText"></param>
        /// <param name="commandType"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string connectionString, string commandText, CommandType commandType, params SQLiteParameter[] cmdParms)
        {
            int result = 0;
            if (connectionString == null || connectionString.Length == 0)
                throw new ArgumentNullException("connectionString");
            if (commandText == null || commandText.Length == 0)
                throw new ArgumentNullException("commandText");

            SQLiteCommand cmd = new SQLiteCommand();

            // Same shape as the overload above, plus parameters attached by PrepareCommand.
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                SQLiteTransaction trans = null;
                PrepareCommand(cmd, conn, ref trans, true, commandType, commandText, cmdParms);
                try
                {
                    result = cmd.ExecuteNonQuery();
                    trans.Commit();
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    throw e;
                }
            }

            return result;
        }

        public static DataTable ExecuteDataTable(SQLiteConnection conn, SQLiteCommand cmd)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            SQLiteTransaction trans = null;
            // useTrans is false, so trans stays null and the read runs without a transaction.
            PrepareCommand(cmd, conn, ref trans, false, cmd.CommandType, cmd.CommandText, null);
            try
            {
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(ds);
                // Fill puts the first result set in Tables[0], and only that table is returned.
                dt = ds.Tables[0];
            }
            catch (Exception e)
            {
                // Errors are written to the console and swallowed. The caller gets the empty
                // DataTable made above, with no rows or columns, just as for an empty result, and
                // DataManage.GetAllEntityList reports both cases as false.
                System.Console.WriteLine(e.ToString());
            }

            return dt;
        }

        public static DataTable ExecuteDataTable(SQLiteConnection conn, string commandText, CommandType commandType, params SQLiteParameter[] cmdParms)
        {
            if (conn == null)
                throw new ArgumentNullException("conn");
            if (commandText == null || commandText.Length == 0)
                throw new ArgumentNullException("commandText");

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand();
            SQLiteTransaction trans = null;
            PrepareCommand(cmd, conn, ref trans, false, commandType, commandText, cmdParms);
            try
            {
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(ds);
                dt = ds.Tables[0];
            }
            catch (Exception e)
            {
                // Unlike the overload above, failures reach the caller.
                throw e;
            }

            return dt;
        }

        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, ref SQLiteTransaction trans, bool useTrans, CommandType cmdType, string cmdText, params SQLiteParameter[] cmdParms)
        {
            // Opens any closed connection, which covers a SqliteDao connection closed by Dispose.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            //should transaction will be considered
            if (useTrans)
            {
                //if trans will be used, then create one
                trans = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                // The command must be tied to the transaction for its statement to run inside it
                // and be undone by Rollback.
                cmd.Transaction = trans;
            }
            cmd.CommandType = cmdType;

            if (cmdParms != null)
            {
                // Parameters are appended, not replaced, so passing the same command in twice
                // keeps the earlier ones too.
                foreach (SQLiteParameter parameter in cmdParms)
                {
                    cmd.Parameters.Add(parameter);
                }
            }
        }
    }
}
