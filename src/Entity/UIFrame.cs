/*
 * Maps the frame row (caption, icon resource, name and active flag) to properties and to UPDATE
 * and DELETE text keyed on id0.
 */
using System.Data;

namespace UIDataManage.Entity
{
    public class UIFrame : IEntity
    {
        public int ID { get; set; }
        public string Caption { get; set; }
        public string IconRes { get; set; }
        public string SoftWaveName { get; set; }
        public bool IsActive { get; set; }

        public UIFrame()
        {

        }

        public bool FillEntity(DataRow row)
        {
            // ValueToString turns DBNull into an empty string and ValueToBool turns it into false,
            // so a row with empty columns still fills without error.
            ID = ValueConvert.ValueToInt32(row["id0"]);
            Caption = ValueConvert.ValueToString(row["caption"]);
            IconRes = ValueConvert.ValueToString(row["icon_res"]);
            SoftWaveName = ValueConvert.ValueToString(row["softwave_name"]);
            IsActive = ValueConvert.ValueToBool(row["is_active"]);
            return true;
        }

        /// <summary>
        /// The frame has no visibility field, so this changes nothing.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            return true;
        }

        public string GetSaveCommand()
        {
            // Text fields pass through ToSqlText to double embedded quotes, and is_active is
            // written as "True" or "False".
            return "Update [" + GetTableName() + "] Set caption = '" + ValueConvert.ToSqlText(this.Caption) + "' , icon_res = '" + ValueConvert.ToSqlText(this.IconRes) + "' , " +
                "softwave_name = '" + ValueConvert.ToSqlText(this.SoftWaveName) + "' , is_active = '" + this.IsActive.ToString() + "' Where id0 = " + this.ID; 
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIFrame";
        }
    }
}
