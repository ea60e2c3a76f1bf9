/*
 * Describes an image resource row with group, name, source path, type text, an activation flag and
 * a remark, filled from a DataRow and saved through an UPDATE keyed on id0. Activate is its only
 * flag, and SetVisable leaves it alone, so visibility cannot be toggled through the interface for
 * this entity.
 */
using System.Data;

namespace UIDataManage.Entity
{
    /// <summary>
    /// 图片资源表
    /// </summary>
    public class UIResources : IEntity
    {
        public UIResources()
        {
        }

        /// <summary>
        /// 图片编号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 分组
        /// </summary>
        public string Group { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// 图片类型
        /// </summary>
        public string TypeString { get; set; }
        /// <summary>
        /// 是否激活
        /// </summary>
        public bool Activate { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Always returns true; an absent column throws from the DataRow indexer.
        /// </summary>
        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.Group = ValueConvert.ValueToString(row["group"]);
            this.Name = ValueConvert.ValueToString(row["name"]);
            this.Source = ValueConvert.ValueToString(row["source"]);
            // The type column is kept as raw text in TypeString; no parsing into a type happens
            // here.
            this.TypeString = ValueConvert.ValueToString(row["type"]);
            this.Activate = ValueConvert.ValueToBool(row["activate"]);
            this.Remark = ValueConvert.ValueToString(row["remark"]);
            return true;
        }
        public bool SetVisable(bool visable)
        {
            return true;
        }
        public string GetSaveCommand()
        {
            // group is bracketed as a reserved SQL word. Five strings are quote-doubled, and
            // Activate is written as quoted True or False.
            return string.Format("Update [{0}] Set [group] = '{1}', name = '{2}', source = '{3}', type = '{4}', activate = '{5}', remark = '{6}' Where id0 = {7}", GetTableName(), SqlText.Escape(this.Group), SqlText.Escape(this.Name), SqlText.Escape(this.Source), SqlText.Escape(this.TypeString), this.Activate.ToString(), SqlText.Escape(this.Remark), this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UIResources";
        }
    }
}
