/*
 * Maps an application menu entry row, tied to a Ribbon by RibbonID, to properties covering
 * captions, two glyph names, item type, order, shortcut, function number and a group separator
 * flag. It writes them back as UPDATE or DELETE text keyed on id0. Text columns are read with
 * ToString, and numbers and flags go through ValueConvert. All fourteen columns must therefore be
 * present in the row.
 */
using System.Data;
using System.Linq;

namespace UIDataManage.Entity
{
    /// <summary>
    /// UI应用菜单表
    /// </summary>
    public class UIStartButton : IEntity
    {
        /// <summary>
        /// 应用菜单编号，在系统中应唯一
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 所属Ribbon编号
        /// </summary>
        public int RibbonID { get; set; }

        /// <summary>
        /// 应用菜单名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 应用菜单显示标题
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 应用菜单显示，为1显示，为0不显示
        /// </summary>
        public bool Visable { get; set; }

        /// <summary>
        /// 应用菜单是否有效
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 应用菜单显示图片16x16图片名称
        /// </summary>
        public string Glyph { get; set; }

        /// <summary>
        /// 应用菜单显示图片32x32图片名称
        /// </summary>
        public string LargeGlyph { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 应用菜单显示类型，0为命令显示，1为标签形式显示，默认值0
        /// </summary>
        public int ItemType { get; set; }

        /// <summary>
        /// 应用菜单显示顺序，值越小，显示越靠前
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 快捷键
        /// </summary>
        public int Shortcut { get; set; }

        /// <summary>
        /// 是否与上一个菜单分隔符开始
        /// </summary>
        public bool IsNewGroup { get; set; }

        /// <summary>
        /// 功能编号
        /// </summary>
        public int FunctionID { get; set; }

        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.RibbonID = ValueConvert.ValueToInt32(row["ribbon_id"]);
            // ToString on a DBNull value gives an empty string, so a null name, caption, glyph or
            // remark loads as empty text rather than null.
            this.Name = row["name"].ToString();
            this.Caption = row["caption"].ToString();
            this.Visable = ValueConvert.ValueToBool(row["visable"]);
            this.Enable = ValueConvert.ValueToBool(row["enable"]);
            this.Glyph = row["glyph"].ToString();
            this.LargeGlyph = row["large_glyph"].ToString();
            this.Remark = row["remark"].ToString();
            this.ItemType = ValueConvert.ValueToInt32(row["item_type"]);
            // order is a reserved word in SQL, which is why the save command brackets it as
            // [order].
            this.Order = ValueConvert.ValueToInt32(row["order"]);
            this.Shortcut = ValueConvert.ValueToInt32(row["shortcut"]);
            this.FunctionID = ValueConvert.ValueToInt32(row["function_id"]);
            this.IsNewGroup = ValueConvert.ValueToBool(row["is_new_group"]);
            return true;
        }
        /// <summary>
        /// Changes only the in-memory flag; the row keeps its old visable value until the save
        /// command is run.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            this.Visable = visable;
            return true;
        }

        public string GetSaveCommand()
        {
            // Uses fourteen placeholders plus the table name. String fields are quote-doubled,
            // flags become quoted True or False, and integers are quoted too, so Order 2 and
            // Shortcut 0 give [order] = '2', shortcut = '0'. Adding a field means adding both a
            // placeholder and an argument in the same position.
            return string.Format("Update [{0}] Set name = '{1}', ribbon_id = '{2}', caption = '{3}', visable = '{4}', enable ='{5}', glyph = '{6}', large_glyph = '{7}', remark = '{8}', item_type = '{9}', [order] = '{10}', shortcut = '{11}', function_id = '{12}', is_new_group = '{13}' Where id0 ={14}",
                this.GetTableName(), SqlText.Escape(this.Name), this.RibbonID, SqlText.Escape(this.Caption), this.Visable.ToString(), this.Enable.ToString(), SqlText.Escape(this.Glyph), SqlText.Escape(this.LargeGlyph), SqlText.Escape(this.Remark), this.ItemType, this.Order, this.Shortcut, this.FunctionID, this.IsNewGroup.ToString(), this.ID);
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }

        public string GetTableName()
        {
            return "SYS_T_D_UIStartButton";
        }
    }
}
