/*
 * Loads, saves and deletes lists of one entity type against the shared SysFrameDao database. Each
 * entity supplies its own table name, row mapping and SQL text through IEntity, so these methods
 * only drive the loop. Rows become entities through FillEntity, and the save or delete statements
 * that the entities build run in one transaction on the shared connection. After a committed save,
 * UIControl and UIFuncation items are marked as stored, so their next save issues an UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using UIDataManage.Sqlite;
using System.Data.SQLite;

namespace UIDataManage
{
    /// <summary>
    /// The new() constraint lets each method build a throwaway T just to ask for its table name, or
    /// to fill one from a row.
    /// </summary>
    public class DataManage<T> where T : Entity.IEntity, new() 
    {
        /// <summary>
        /// 取得项目所有条目内容
        /// </summary>
        /// <returns>布尔值，执行成功为True，否则为False</returns>
        public static bool GetAllEntityList(out List<T> result)
        {
            result = new List<T>();
            // A failed query also arrives here as an empty table, because
            // SqliteHelper.ExecuteDataTable writes the error to the console and returns an empty
            // DataTable. So false covers both an empty table and a failed read, and in both cases
            // result is an empty list, never null.
            DataTable table = SysFrameDao.Instance.GetTableData((new T()).GetTableName());
            
            if (table == null || table.Rows.Count < 1)
                return false;

            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                item.FillEntity(row);
                result.Add(item);
            }
            return true;
        }

        /// <summary>
        /// 保存所有的条目
        /// </summary>
        /// <param name="entityList">条目列表</param>
        /// <returns>布尔值，成功执行为True，否则为False</returns>
        public static bool SaveAllEntityList(List<T> entityList)
        {
            SQLiteConnection conn = SysFrameDao.Instance.GetConnection();
            using SQLiteCommand cmd = new SQLiteCommand();

            using SQLiteTransaction trans = conn.BeginTransaction();
            // The first failing statement rolls back every earlier one in the list and returns
            // false. An empty list commits an empty transaction and returns true.
            foreach (T item in entityList)
            {
                cmd.CommandText = item.GetSaveCommand();
                cmd.Transaction = trans;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    trans.Rollback();
                    return false;
                }
            }

            trans.Commit();
            
            // Inserted items are stored now, so their next save updates them.
            foreach (T item in entityList)
            {
                // Flags are cleared only after Commit, so a rolled-back batch leaves new items
                // still marked new, and a retry inserts them again instead of updating rows that
                // were never stored.
                if (item is Entity.UIControl control)
                    control.IsNew = false;
                else if (item is Entity.UIFuncation funcation)
                    funcation.IsNew = false;
            }
            return true;
        }

        /// <summary>
        /// 删除列表中所有数据
        /// </summary>
        /// <param name="entityList">条目列表</param>
        /// <returns>返回结果</returns>
        public static bool DeleteEntityList(List<T> entityList)
        {
            SQLiteConnection conn = SysFrameDao.Instance.GetConnection();
            using SQLiteCommand cmd = new SQLiteCommand();

            using SQLiteTransaction trans = conn.BeginTransaction();
            // Uses the same all-or-nothing pattern as SaveAllEntityList. A delete that matches no
            // row is not an error and does not stop the batch.
            foreach (T item in entityList)
            {
                cmd.CommandText = item.GetDeleteCommand();
                cmd.Transaction = trans;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    trans.Rollback();
                    return false;
                }
            }

            trans.Commit();

            return true;
        }
    }
}
