/*
 * Describes a UI object row holding a code, an assembly name, a class name, a parameter string and
 * a remark. All are read from a DataRow and written back through an UPDATE keyed on id0. Nothing
 * here loads the assembly or creates the class; the entity only stores the names.
 */
using System.Data;

namespace UIDataManage.Entity
{
    /// <summary>
    /// UI对象表
    /// </summary>
    public class UIObject : IEntity
    {
        /// <summary>
        /// UI对象编号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// UI对象名称
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 所在程序集名称
        /// </summary>
        public string AssemblyName { get; set; }
        /// <summary>
        /// UI对象类名称
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// UI对象初始化参数
        /// </summary>
        public string Param { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        public UIObject()
        {

        }
        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.Code = ValueConvert.ValueToString(row["code"]);
            this.AssemblyName = ValueConvert.ValueToString(row["assembly_name"]);
            this.ClassName = ValueConvert.ValueToString(row["class_name"]);
            this.Param = ValueConvert.ValueToString(row["param"]);
            this.Remark = ValueConvert.ValueToString(row["remark"]);
            return true;
        }
        /// <summary>
        /// No visibility column exists for objects, so the argument is dropped and true returned.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            return true;
        }
        public string GetSaveCommand()
        {
            // Every string field goes through SqlText.Escape, so a Param like a='b' is sent as
            // a=''b'' inside the literal and stored as a='b'. A null field is stored as an empty
            // string.
            return string.Format("Update [{0}] Set code = '{1}' , assembly_name = '{2}' , class_name = '{3}' , param = '{4}' , remark = '{5}' Where id0 = {6}",
                GetTableName(), SqlText.Escape(this.Code), SqlText.Escape(this.AssemblyName), SqlText.Escape(this.ClassName), SqlText.Escape(this.Param), SqlText.Escape(this.Remark), this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UIObject";
        }
    }
}
