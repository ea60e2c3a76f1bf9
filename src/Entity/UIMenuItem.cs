/*
 * Maps a menu item row of names, caption, flags and remark to properties, and back to UPDATE or
 * DELETE SQL text keyed on id0. The enabled flag lives in a column named enable rather than
 * enabled, so FillEntity and GetSaveCommand must keep that column name in step.
 */
using System.Data;

namespace UIDataManage.Entity
{
    public class UIMenuItem : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string ItemName { get; set; }
        public string Caption { get; set; }
        public bool Visable { get; set; }
        public bool Enabled { get; set; }
        public string Remark { get; set; }

        public UIMenuItem()
        {

        }


        /// <summary>
        /// Maps the row into the item. The enabled flag is read from the column "enable", which the
        /// update writes too.
        /// </summary>
        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.Name = ValueConvert.ValueToString(row["name"]);
            this.ItemName = ValueConvert.ValueToString(row["item_name"]);
            this.Caption = ValueConvert.ValueToString(row["caption"]);
            this.Visable = ValueConvert.ValueToBool(row["visable"]);
            this.Enabled = ValueConvert.ValueToBool(row["enable"]);
            this.Remark = ValueConvert.ValueToString(row["remark"]);
            return true;
        }
        /// <summary>
        /// Sets only the property; the row changes once the text from GetSaveCommand is executed.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            this.Visable = visable;
            return true;
        }
        public string GetSaveCommand()
        {
            // All four string fields are quote-doubled, while the two flags go in as quoted True
            // or False.
            return string.Format("Update [{0}] Set name = '{1}' , item_name = '{2}' , caption = '{3}' , visable = '{4}' , enable = '{5}' , remark = '{6}' Where id0 = {7}",
                GetTableName(), SqlText.Escape(this.Name), SqlText.Escape(this.ItemName), SqlText.Escape(this.Caption), this.Visable.ToString(), this.Enabled.ToString(), SqlText.Escape(this.Remark), this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UIMenuItem";
        }
    }
}
