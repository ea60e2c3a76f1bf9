/*
 * Maps a menu group row of name, enabled and visible flags to an object and back to UPDATE or
 * DELETE text keyed on id0. SetVisable changes only the property, which reaches the table once the
 * save command is run.
 */
using System.Data;

namespace UIDataManage.Entity
{
    /// <summary>
    /// UI菜单组表
    /// </summary>
    public class UIMenuGroup : IEntity
    {
        /// <summary>
        /// UI菜单组项编号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// UI菜单组名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool Enabled { get; set; }
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visable { get; set; }

        public UIMenuGroup()
        {

        }
        /// <summary>
        /// Always returns true; a missing column surfaces as an exception from the DataRow indexer
        /// instead.
        /// </summary>
        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.Name = ValueConvert.ValueToString(row["name"]);
            this.Enabled = ValueConvert.ValueToBool(row["enabled"]);
            this.Visable = ValueConvert.ValueToBool(row["visable"]);
            return true;
        }
        public bool SetVisable(bool visable)
        {
            this.Visable = visable;
            return true;
        }
        public string GetSaveCommand()
        {
            // Enabled and Visable go in as the quoted words True or False. Name is quote-doubled,
            // and a null Name yields an empty literal.
            return string.Format("Update [{0}] Set name = '{1}' , enabled = '{2}' , visable = '{3}' Where id0 = {4}", GetTableName(), SqlText.Escape(this.Name), this.Enabled.ToString(), this.Visable.ToString(), this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UIMenuGroup";
        }
    }
}
