/*
 * Holds the link between a button row and its control: FillEntity reads id0 and control_id, and
 * the save and delete commands address the same row by id0, with control_id written as a bare
 * number.
 */
using System.Data;

namespace UIDataManage.Entity
{
    public class UIButton : IEntity
    {
        public int ID { get; set; }
        public int ControlID { get; set; }

        public bool FillEntity(DataRow row)
        {
            ID = ValueConvert.ValueToInt32(row["id0"]);
            ControlID = ValueConvert.ValueToInt32(row["control_id"]);
            return true;
        }

        /// <summary>
        /// There is no visibility to change, so this only reports success.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            return true;
        }

        public string GetSaveCommand()
        {
            return "Update [" + GetTableName() + "] Set control_id = " + this.ControlID + " " +
                   "Where id0 =" + this.ID; 
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIButton";
        }
    }
}
