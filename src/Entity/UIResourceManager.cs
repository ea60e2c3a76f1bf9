/*
 * Maps a resource manager row, read from the group, source and visible columns, that holds a group
 * name, a source string and a visibility flag. It writes the row back as UPDATE or DELETE text
 * keyed on id0.
 */
using System.Data;

namespace UIDataManage.Entity
{
	/// <summary>
	/// 图片资源管理表
	/// </summary>
    public class UIResourceManager : IEntity
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int ID { set; get; }
        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { set; get; }
        /// <summary>
        /// 资源管理器ID
        /// </summary>
        public string ResourceSource { set; get; }
        /// <summary>
        /// 可见
        /// </summary>
        public bool Visible { set; get; }

        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.GroupName = ValueConvert.ValueToString(row["group"]);
            this.ResourceSource = ValueConvert.ValueToString(row["source"]);
            this.Visible = ValueConvert.ValueToBool(row["visible"]);
            return true;
        }
        public string GetSaveCommand()
        {
            // group is bracketed as a reserved SQL word. Both strings are quote-doubled, and
            // Visible goes in as quoted True or False.
            return string.Format("Update [{0}] Set [group] = '{1}', source = '{2}', visible = '{3}' Where id0 = {4}", GetTableName(), SqlText.Escape(this.GroupName), SqlText.Escape(this.ResourceSource), this.Visible.ToString(), this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UIResourceManager";
        }

        /// <summary>
        /// Changes only the in-memory flag; the table sees it once the save command runs.
        /// </summary>
        public bool SetVisable(bool visible)
        {
            this.Visible = visible;
            return true;
        }
    }
}
