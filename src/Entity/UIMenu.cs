/*
 * Represents a menu row that only links id0 to a control id. It reads both values from a DataRow,
 * writes control_id back with an UPDATE, and removes the row with a DELETE, both keyed on id0.
 */
using System.Data;

namespace UIDataManage.Entity
{
    /// <summary>
    /// UI菜单表
    /// </summary>
    public class UIMenu : IEntity
    {
        /// <summary>
        /// 界面菜单编号 
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 控件编号
        /// </summary>
        public int ControlID { get; set; }
        public UIMenu()
        {

        }
        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.ControlID = ValueConvert.ValueToInt32(row["control_id"]);
            return true;
        }

        /// <summary>
        /// The menu table has no visibility column, so this accepts any value and changes nothing.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            return true;
        }
        public string GetSaveCommand()
        {
            // control_id is written unquoted as a plain integer.
            return string.Format("Update [{0}] Set control_id = {1} Where id0 = {2}",
                GetTableName(), 
                this.ControlID,
                this.ID);
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIMenu";
        }
    }
}
