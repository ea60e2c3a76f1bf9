/*
 * Maps a control group row (its page, order, caption and flags) to properties and back to UPDATE
 * and DELETE text keyed on id0. Saving never inserts, so a group must already exist for its save
 * to change anything.
 */
using System.Data;
using System.ComponentModel;

namespace UIDataManage.Entity
{
    public class UIGroup : IEntity
    {
        [Description("控件组编号")] 
        public int ID { get; set; }

        [Description("控件组名称")] 
        public string Name { get; set; }

        [Description("控件组所属页编号")]
        public int PageID { get; set; }

        [Description("控件组是否有效")]
        public bool Enabled { get; set; }

        [Description("控件组显示顺序，按照从小到大的顺序进行显示")]
        public int OrderIndex { get; set; }

        [Description("控件组显示名字")]
        public string Caption { get; set; }

        [Description("控件组是否可见")]
        public bool Visable { get; set; }

        public UIGroup()
        {

        }

        /// <summary>
        /// Reading a column that the row lacks throws from the DataRow indexer, so the query must
        /// return all seven columns.
        /// </summary>
        public bool FillEntity(DataRow row)
        {
            ID = ValueConvert.ValueToInt32(row["id0"]);
            Name = ValueConvert.ValueToString(row["name"]);
            PageID = ValueConvert.ValueToInt32(row["page_id"]);
            Enabled = ValueConvert.ValueToBool(row["enabled"]);
            OrderIndex = ValueConvert.ValueToInt32(row["order_Index"]);
            Caption = ValueConvert.ValueToString(row["caption"]);
            Visable = ValueConvert.ValueToBool(row["visable"]);
            return true;
        }

        /// <summary>
        /// Updates Visable in memory; it reaches the database on the next save.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            Visable = visable;
            return true;
        }

        public string GetSaveCommand()
        {
            // page_id and order_Index are bare numbers, enabled and visable are quoted "True" or
            // "False", and name and caption are escaped by ToSqlText.
            return "Update [" + GetTableName() + "] Set name = '" + ValueConvert.ToSqlText(this.Name) + "' , page_id = " + this.PageID + " , enabled = '" + this.Enabled.ToString() + "' , " +
                 "order_Index = " + this.OrderIndex + " , caption = '" + ValueConvert.ToSqlText(this.Caption) + "' , visable = '" + this.Visable.ToString() +
                 "' Where id0 = " + this.ID;  
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIGroup";
        }
    }
}
