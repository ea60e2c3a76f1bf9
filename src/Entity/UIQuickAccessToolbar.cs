/*
 * Maps a quick access toolbar row that links id0 to a control id, a display order and a visibility
 * flag. It writes the row back as UPDATE or DELETE text keyed on id0.
 */
using System.Data;
using System.ComponentModel;

namespace UIDataManage.Entity
{
    public class UIQuickAccessToolbar:IEntity
    {
        public int ID { get; set; }
        public int ControlID { get; set; }
        [Description("显示顺序，按照从小到大的顺序进行显示")]
        public int OrderIndex { get; set; }

        /// <summary>
        /// 控件是否可见
        /// </summary>
        [Description("控件是否可见")]
        public bool Visable { get; set; }

        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.ControlID = ValueConvert.ValueToInt32(row["control_id"]);
            this.OrderIndex = ValueConvert.ValueToInt32(row["order_Index"]);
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
            // All four values go in without quotes, and string.Format renders Visable as the bare
            // word True or False. ControlID 7 with OrderIndex 2 gives control_id = 7, order_Index
            // = 2.
            return string.Format("UPDATE [{0}] SET control_id = {1}, order_Index = {2}, visable = {3} WHERE id0 = {4}", this.GetTableName(), this.ControlID, this.OrderIndex, this.Visable, this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", this.GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UIQuickAccessToolbar";
        }
    }
}
