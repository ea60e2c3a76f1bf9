/*
 * Maps a check box row, with its control id, checked state and visibility code, to properties and
 * back to UPDATE and DELETE text keyed on id0.
 */
using System.Data;

namespace UIDataManage.Entity
{
    public class UICheck : IEntity
    {
        public int ID { get; set; }
        public int ControlID { get; set; }
        public bool IsChecked { get; set; }
        public int CheckBoxVisibility { get; set; }

        public UICheck()
        {
            IsChecked = false;
        }

        public bool FillEntity(DataRow row)
        {
            ID = ValueConvert.ValueToInt32(row["id0"]);
            ControlID = ValueConvert.ValueToInt32(row["control_id"]);
            IsChecked = ValueConvert.ValueToBool(row["is_checked"]);
            CheckBoxVisibility = ValueConvert.ValueToInt32(row["check_box_visibility"]);
            return true;
        }

        /// <summary>
        /// Visibility is not stored for this type, so the call changes nothing.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            return true;
        }

        public string GetSaveCommand()
        {
            // is_checked goes in as quoted "True" or "False" text, while control_id and
            // check_box_visibility are bare numbers. ValueToBool reads the text form back, and a
            // DBNull is read as false.
            return "Update [" + GetTableName() + 
                "] Set control_id = " + this.ControlID + " , is_checked = '" + this.IsChecked.ToString() + 
                "',check_box_visibility = " + this.CheckBoxVisibility + " " +
                "Where id0 = " + this.ID; 
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UICheck";
        }
    }
}
