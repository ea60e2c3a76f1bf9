/*
 * Maps one row of the backstage item table to properties and back to SQL text. FillEntity reads
 * each column by name, and GetSaveCommand writes every field back in a single UPDATE keyed on id0,
 * so saving only changes rows that already exist. GetDeleteCommand removes the row with the same
 * id.
 */
using System;
using System.Data;

namespace UIDataManage.Entity
{
    public class UIBackstageItem : IEntity
    {
        public int ID { get; set; }
        public int RibbonID { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Order { get; set; }
        public bool Visible { get; set; }
        public bool Enable { get; set; }
        public string Image { get; set; }
        public int ItemType { get; set; }
        public int Shortcut { get; set; }
        public bool IsNewGroup { get; set; }
        public bool IsLazyLoad { get; set; }
        public int FunctionID { get; set; }

        public bool FillEntity(DataRow row)
        {
            // Text columns go through Convert.ToString, which turns DBNull into an empty string.
            // Numeric and flag columns read DBNull as 0 and false through ValueConvert.
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.RibbonID = ValueConvert.ValueToInt32(row["ribbon_id"]);
            this.Name = Convert.ToString(row["name"]);
            this.Caption = Convert.ToString(row["caption"]);
            this.Order = ValueConvert.ValueToInt32(row["order"]);
            this.Visible = ValueConvert.ValueToBool(row["visible"]);
            this.Enable = ValueConvert.ValueToBool(row["enable"]);
            this.Image = Convert.ToString(row["image"]);
            this.ItemType = ValueConvert.ValueToInt32(row["item_type"]);
            this.Shortcut = ValueConvert.ValueToInt32(row["shortcut"]);
            this.IsNewGroup = ValueConvert.ValueToBool(row["is_new_group"]);
            this.IsLazyLoad = ValueConvert.ValueToBool(row["is_lazy_load"]);
            this.FunctionID = ValueConvert.ValueToInt32(row["function_id"]);
            return true;
        }

        public string GetSaveCommand()
        {
            // Numbers and flags are written as quoted text, with flags as "True" or "False" from
            // bool.ToString, and order is bracketed because it is an SQL keyword. Text passes
            // through ToSqlText, so a caption like it's becomes 'it''s', and a null string ends up
            // as ''.
            return "Update [" + GetTableName() + "] Set name = '" + ValueConvert.ToSqlText(this.Name) + "', ribbon_id = '" + this.RibbonID + "', " +
                   "caption = '" + ValueConvert.ToSqlText(this.Caption) + "', " + "[order] = '" + this.Order + "', " +
                   "visible = '" + this.Visible.ToString() + "', enable ='" + this.Enable.ToString() + "', " +
                   "image = '" + ValueConvert.ToSqlText(this.Image) + "', " +
                   "item_type = '" + this.ItemType + "', " +
                   "shortcut = '" + this.Shortcut + "', " +
                   "is_new_group = '" + this.IsNewGroup.ToString() + "', " +
                   "is_lazy_load = '" + this.IsLazyLoad.ToString() + "', " +
                   "function_id = '" + this.FunctionID +
                   "' Where id0 =" + this.ID;
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIBackstageItem";
        }

        /// <summary>
        /// Sets only the Visible flag in memory; nothing reaches the database until GetSaveCommand
        /// is run.
        /// </summary>
        public bool SetVisable(bool visible)
        {
            this.Visible = visible;
            return true;
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
    }
}
