/*
 * Maps one row of a left-side control table to properties and writes them back as SQL text.
 * FillEntity reads columns by name, SetVisable only changes the in-memory flag, and GetSaveCommand
 * then builds an UPDATE keyed on id0 that carries every property. Changes therefore reach the
 * table only when a caller runs that text.
 */
using System.Data;

namespace UIDataManage.Entity
{
    /// <summary>
    /// 界面控件表
    /// </summary>
    public class UILeftControl : IEntity
    {
        /// <summary>
        /// 界面项菜单编号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 控件编号
        /// </summary>
        public int ObjID { get; set; }
        /// <summary>
        /// 控件名称
        /// </summary>
        public string ObjCode { get; set; }
        /// <summary>
        /// 控件项名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 控件显示名称
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 是否激活
        /// </summary>
        public bool Enabled { get; set; }
        /// <summary>
        /// 控件图片
        /// </summary>
        public string Image { get; set; }
        /// <summary>
        /// 控件显示顺序
        /// </summary>
        public int OrderIndex { get; set; }
        /// <summary>
        /// 是否可视
        /// </summary>
        public bool Visable { get; set; }

        public UILeftControl()
        {

        }
        /// <summary>
        /// Reads each column by name, and a missing column makes the DataRow indexer throw. Text
        /// columns use ToString, so a DBNull value becomes an empty string rather than null. Always
        /// returns true.
        /// </summary>
        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.Name = row["name"].ToString();
            this.ObjID = ValueConvert.ValueToInt32(row["obj_id"]);
            this.ObjCode = row["obj_code"].ToString();
            this.Text = row["text"].ToString();
            this.Enabled = ValueConvert.ValueToBool(row["enabled"]);
            this.Image = row["image"].ToString();
            this.OrderIndex = ValueConvert.ValueToInt32(row["order_Index"]);
            this.Visable = ValueConvert.ValueToBool(row["visable"]);
            return true;
        }
        public bool SetVisable(bool visable)
        {
            this.Visable = visable;
            return true;
        }
        /// <summary>
        /// Booleans are written as the quoted words True or False, and string values pass through
        /// SqlText.Escape. A null Name becomes the empty literal '' because string.Format renders
        /// null as empty.
        /// </summary>
        public string GetSaveCommand()
        {
            return string.Format("Update [{0}] Set name = '{1}' , obj_id = {2} , obj_code = '{3}' , text = '{4}' , enabled = '{5}' , image = '{6}' , order_Index = '{7}' , visable = '{8}' Where id0 = {9}",
                this.GetTableName(),
                SqlText.Escape(this.Name), 
                this.ObjID, 
                SqlText.Escape(this.ObjCode), 
                SqlText.Escape(this.Text), 
                this.Enabled.ToString(), 
                SqlText.Escape(this.Image), 
                this.OrderIndex, 
                this.Visable.ToString(),
                this.ID);
        }
        /// <summary>
        /// Deletes by id0 alone, so ID must already hold the row's key from FillEntity.
        /// </summary>
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UILeftContro";
        }
    }
}
