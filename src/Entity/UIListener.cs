/*
 * Holds a row of the listener table that links an object id to an event id. FillEntity loads it,
 * and UPDATE and DELETE text keyed on id0 writes it back; visibility has no column here.
 */
using System.Data;

namespace UIDataManage.Entity
{
    /// <summary>
    /// 事件监听器表
    /// </summary>
    public class UIListener : IEntity
    {
        /// <summary>
        /// 事件编号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 控件编号
        /// </summary>
        public int ObjID { get; set; }
        /// <summary>
        /// 事件编号
        /// </summary>
        public int EventID { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.ObjID = ValueConvert.ValueToInt32(row["obj_id"]);
            this.EventID = ValueConvert.ValueToInt32(row["event_id"]);
            this.Remark = ValueConvert.ValueToString(row["remark"]);
            return true;
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIListener";
        }
        /// <summary>
        /// No visibility column exists, so the flag is ignored and true is returned to satisfy the
        /// interface.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            return true;
        }
        public string GetSaveCommand()
        {
            // Only Remark is escaped; the integer ids need no quote doubling even though they are
            // placed inside quotes.
            return string.Format("Update [{0}] Set obj_id = '{1}' , event_id = '{2}' , remark = '{3}' Where id0 = {4}", GetTableName(), this.ObjID, this.EventID, SqlText.Escape(this.Remark), this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
    }
}
