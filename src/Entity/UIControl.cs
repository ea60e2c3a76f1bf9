/*
 * Maps one UI control row to properties and builds the SQL to store or remove it. IsNew decides
 * the statement: instances made in code produce an INSERT, while those filled from a row, or
 * marked by DataManage after a committed save, produce an UPDATE keyed on id0. CtrlType is derived
 * from TypeID on fill and is not written back, so only TypeID is persisted.
 */
using System.Data;
using System.ComponentModel;

namespace UIDataManage.Entity
{
    public class UIControl : IEntity
    {
        /// <summary>
        /// ValueToInt32 reads a DBNull parent_ctrl_id as 0, so a row without a parent matches this
        /// value.
        /// </summary>
        public const int INVALID_PARENT = 0;

        [Description("控件编号")]
        public int ID { get; set; }

        [Description("控件名称")]
        public string Name { get; set; }

        [Description("控件所在组的编号")]
        public int GroupID { get; set; }

        [Description("控件的类型编号。1：按键  2： CheckBox 3：菜单")]
        public int TypeID { get; set; }

        [Description("控件的类型")]
        public ControlType CtrlType{get;set;}

        [Description("显示顺序，按照从小到大的顺序进行显示")]
        public int OrderIndex { get; set; }

        [Description("父控件的编号，用于管理菜单层级关系")]
        public int ParentCtrlID { get; set; }

        [Description("控件点击响应的功能编号")]
        public int FuncationID { get; set; }

        [Description("控件是否有效")]
        public bool Enabled { get; set; }

        [Description("控件是否可见")]
        public bool Visable { get; set; }

        [Description("控件图标资源，对应UIControlMagage当前激活的资源库")]
        public string Glyph { get; set; }

        [Description("控件显示名字")]
        public string Caption { get; set; }

        [Description("控件是否分组")]
        public bool BeginGroup { get; set; }

        /// <summary>
        /// True only for instances that were never filled from a row or saved. Filling and a
        /// committed save clear it, so saving a stored control updates rather than inserts.
        /// </summary>
        public bool IsNew { get; internal set; }

        public UIControl()
        {
            IsNew = true;
        }

        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.Name = ValueConvert.ValueToString(row["name"]);
            this.GroupID = ValueConvert.ValueToInt32(row["group_id"]);
            this.TypeID = ValueConvert.ValueToInt32(row["type_id"]);
            // The cast does not check the value, so a type_id with no matching ControlType member
            // still becomes a ControlType value holding that number.
            this.CtrlType = (ControlType)this.TypeID;
            this.OrderIndex = ValueConvert.ValueToInt32(row["order_Index"]);
            this.ParentCtrlID = ValueConvert.ValueToInt32(row["parent_ctrl_id"]);
            this.FuncationID = ValueConvert.ValueToInt32(row["funcation_id"]);
            this.Enabled = ValueConvert.ValueToBool(row["enabled"]);
            this.Visable = ValueConvert.ValueToBool(row["visable"]);
            this.Glyph = ValueConvert.ValueToString(row["glyph"]);
            this.Caption = ValueConvert.ValueToString(row["caption"]);
            this.BeginGroup = ValueConvert.ValueToBool(row["beginGroup"]);
            // This is set after all the column reads, so if an indexer throws on a missing column,
            // the instance stays new.
            this.IsNew = false;

            return true;
        }

        public bool SetVisable(bool visable)
        {
            this.Visable = visable;
            return true;
        }

        public string GetSaveCommand()
        {
            if (IsNew == false)
            {
                // Numbers go in bare and flags as quoted "True" or "False". Text goes through
                // ToSqlText, so embedded quotes are doubled.
                return "Update [" + GetTableName() + "] Set name = '" + ValueConvert.ToSqlText(this.Name) + "' , group_id = " + this.GroupID + " , " +
                    "type_id = " + this.TypeID + " , " + "order_Index = " + this.OrderIndex + " , " + "parent_ctrl_id = " + this.ParentCtrlID + " , " +
                    "funcation_id = " + this.FuncationID + " , " + "enabled = '" + this.Enabled.ToString() + "' , " + "visable = '" + this.Visable.ToString() + "' , " +
                    "glyph = '" + ValueConvert.ToSqlText(this.Glyph) + "' , " + "caption = '" + ValueConvert.ToSqlText(this.Caption) + "' , " + "beginGroup = '" + this.BeginGroup.ToString() + "' " +
                    "Where id0 = " + this.ID;
            }
            else
            {
                // VALUES is positional with no column list, so the order must match the table's
                // columns: id0 first through {12}, then name, group, type, order, parent,
                // function, enabled, visable, glyph, caption and beginGroup. For example, ID 7
                // named A'B gives INSERT INTO [SYS_T_D_UIControl] VALUES(7, 'A''B', ...).
                return string.Format("INSERT INTO [{0}] VALUES({12}, '{1}', {2}, {3}, {4}, {5}, {6}, '{7}', '{8}', '{9}', '{10}', '{11}')",
                    GetTableName(), ValueConvert.ToSqlText(this.Name), this.GroupID, this.TypeID, this.OrderIndex,
                    this.ParentCtrlID, this.FuncationID, this.Enabled, this.Visable, ValueConvert.ToSqlText(this.Glyph), ValueConvert.ToSqlText(this.Caption), this.BeginGroup, this.ID);
            }
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIControl";
        }
    }
}
