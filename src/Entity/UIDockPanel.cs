/*
 * Maps one dock panel row, stored in the SYS_T_D_TabPage table, to properties and back to UPDATE
 * and DELETE text keyed on id0. Some property names differ from their columns: Enabled reads
 * enable, and FunctionID reads funcation_id.
 */
using System.Data;

namespace UIDataManage.Entity
{
    public class UIDockPanel : IEntity
    {
        /// <summary>
        /// ValueToInt32 reads a DBNull funcation_id as 0, not as this value.
        /// </summary>
        public const int INVALID_FUNCID = -1;
        
        public int ID { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visable { get; set; }
        public bool Enabled { get; set; }
        public string Remark { get; set; }
        public int Group { get; set; }
        public int FunctionID { get; set; }

        public UIDockPanel()
        {

        }

        public bool FillEntity(DataRow row)
        {
            ID = ValueConvert.ValueToInt32(row["id0"]);
            Name = ValueConvert.ValueToString(row["name"]);
            Caption = ValueConvert.ValueToString(row["caption"]);
            Visable = ValueConvert.ValueToBool(row["visable"]);
            Enabled = ValueConvert.ValueToBool(row["enable"]);
            Remark = ValueConvert.ValueToString(row["remark"]);
            Group = ValueConvert.ValueToInt32(row["group"]);
            FunctionID = ValueConvert.ValueToInt32(row["funcation_id"]);
            return true;
        }

        /// <summary>
        /// Changes Visable in memory only; a later save writes it.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            Visable = visable;
            return true;
        }

        public string GetSaveCommand()
        {
            // group is bracketed because it is an SQL keyword. Group and FunctionID are written as
            // quoted text, and flags as "True" or "False".
            return "Update [" + GetTableName() + "] Set name = '" + ValueConvert.ToSqlText(this.Name) + "' , caption = '" + ValueConvert.ToSqlText(this.Caption) + "' , " +
                "visable = '" + this.Visable.ToString() + "' , enable = '" + this.Enabled.ToString() + "' , remark = '" + ValueConvert.ToSqlText(this.Remark) + "' , " +
                "[group] = '" + this.Group + "' , funcation_id = '" + this.FunctionID + "' Where id0 = " + this.ID; 
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_TabPage";
        }
    }
}
