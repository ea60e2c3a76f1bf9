/*
 * Describes a callable function row, with its target object, method name and parameter text, and
 * builds the SQL to store or remove it. As with UIControl, IsNew picks INSERT for instances built
 * in code and UPDATE for those filled from a row or already saved by DataManage.
 */
using System.Data;

namespace UIDataManage.Entity
{
    public class UIFuncation : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int ObjID { get; set; }
        public string ObjCode { get; set; }
        public string MethodName { get; set; }
        public string Param { get; set; }
        public bool IsMainFormMethod { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Set to false by FillEntity and by a committed save, so only instances built in code are
        /// inserted, once.
        /// </summary>
        public bool IsNew { get; internal set; }

        public UIFuncation()
        {
            IsNew = true;
        }

        public bool FillEntity(DataRow row)
        {
            ID = ValueConvert.ValueToInt32(row["id0"]);
            Name = ValueConvert.ValueToString(row["name"]);
            ObjID = ValueConvert.ValueToInt32(row["obj_id"]);
            ObjCode = ValueConvert.ValueToString(row["obj_code"]);
            MethodName = ValueConvert.ValueToString(row["method_name"]);
            Param = ValueConvert.ValueToString(row["param"]);
            Remark = ValueConvert.ValueToString(row["remark"]);
            IsMainFormMethod = ValueConvert.ValueToBool(row["is_main_method"]);
            // This is set last, so an exception from a missing column leaves the instance new.
            IsNew = false;

            return true;
        }

        public bool SetVisable(bool visable)
        {
            return true;
        }

        public string GetSaveCommand()
        {
            if (IsNew == false)
            {
                // obj_id is a bare number, is_main_method is quoted "True" or "False", and every
                // text field goes through ToSqlText.
                return "Update [" + GetTableName() + "] Set name = '" + ValueConvert.ToSqlText(this.Name) + "' , obj_id = " + this.ObjID + " , " +
               "obj_code = '" + ValueConvert.ToSqlText(this.ObjCode) + "' , method_name = '" + ValueConvert.ToSqlText(this.MethodName) + "' , param = '" + ValueConvert.ToSqlText(this.Param) + "' , " +
               "remark = '" + ValueConvert.ToSqlText(this.Remark) + "' , is_main_method = '" + this.IsMainFormMethod.ToString() +
               "' Where id0 = " + this.ID;    
            }
            else
            {
                // VALUES is positional with no column list: id first through {8}, then name,
                // obj_id, obj_code, method_name, param, the main-form flag ({6}) and remark ({7}),
                // and this order must match the table's columns. For ID 3 with MethodName Run, the
                // method text appears as the fifth value, 'Run'.
                return string.Format("INSERT INTO [{0}] VALUES({8}, '{1}', {2}, '{3}', '{4}', '{5}', '{6}', '{7}')",
                    GetTableName(), ValueConvert.ToSqlText(this.Name), this.ObjID, ValueConvert.ToSqlText(this.ObjCode), ValueConvert.ToSqlText(this.MethodName), ValueConvert.ToSqlText(this.Param), this.IsMainFormMethod, ValueConvert.ToSqlText(this.Remark), this.ID);
            }
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIFuncation";
        }
    }
}
