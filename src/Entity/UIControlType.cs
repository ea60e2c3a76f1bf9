/*
 * Maps a control type row, an id and a name, to properties and to UPDATE and DELETE text keyed on
 * id0. There is no INSERT, so saving only renames rows that already exist.
 */
using System.Data;

namespace UIDataManage.Entity
{
    public class UIControlType : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public UIControlType()
        {

        }

        public bool FillEntity(DataRow row)
        {
            ID = ValueConvert.ValueToInt32(row["id0"]);
            Name = ValueConvert.ValueToString(row["name"]);
            return true;
        }

        /// <summary>
        /// Types have no visibility, so the call only reports success.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            return true;
        }

        public string GetSaveCommand()
        {
            return "Update [" + GetTableName() + "] Set name = '" + ValueConvert.ToSqlText(this.Name) + "' " +
                "Where id0 = " + this.ID;    
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIControlType";
        }
    }
}
