/*
 * Loads a page row from a DataRow into properties, lets SetVisable flip the in-memory flag, and
 * renders the state as an UPDATE or DELETE statement keyed on id0. RibbonID holds the number of
 * the owning Ribbon. The Description attributes from System.ComponentModel attach each property's
 * text as metadata that component-model readers can query.
 */
using System.Data;
using System.ComponentModel;

namespace UIDataManage.Entity
{
    /// <summary>
    /// UI控件页配置表
    /// </summary>
    public class UIPage : IEntity
    {
        /// <summary>
        /// 控件页编号
        /// </summary>
        [Description("控件页编号")]
        public int ID { get; set; }

        /// <summary>
        /// 控件页名称
        /// </summary>
        [Description("控件页名称")]
        public string Name { get; set; }

        /// <summary>
        /// 所属Ribbon编号
        /// </summary>
        [Description("控件页所属的Ribbon编号")]
        public int RibbonID { get; set; }

        /// <summary>
        /// 显示顺序，按照从小到大的顺序进行显示
        /// </summary>
        [Description("控件页显示顺序，按照从小到大的顺序进行显示")]
        public int OrderIndex { get; set; }

        /// <summary>
        /// 控件页显示图片（暂时无效）
        /// </summary>
        [Description("控件页显示图片（暂时无效）")]
        public string Image { get; set; }

        /// <summary>
        /// 控件页显示名称
        /// </summary>
        [Description("控件页显示名称")]
        public string Caption { get; set; }

        /// <summary>
        /// 控件页是否有效
        /// </summary>
        [Description("控件页是否有效")]
        public bool Enabled { get; set; }

        /// <summary>
        /// 控件页是否可见
        /// </summary>
        [Description("控件页是否可见")]
        public bool Visable { get; set; }

        public UIPage()
        {

        }

        /// <summary>
        /// Always returns true. An absent column throws from the DataRow indexer before the later
        /// fields are set, which leaves the entity partly filled.
        /// </summary>
        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.Name = ValueConvert.ValueToString(row["name"]);
            this.RibbonID = ValueConvert.ValueToInt32(row["ribbon_id"]);
            this.OrderIndex = ValueConvert.ValueToInt32(row["order_Index"]);
            this.Image = ValueConvert.ValueToString(row["image"]);
            this.Caption = ValueConvert.ValueToString(row["caption"]);
            this.Enabled = ValueConvert.ValueToBool(row["enabled"]);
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
            // OrderIndex is written unquoted while RibbonID sits inside quotes. Both are integers,
            // so RibbonID 2 and OrderIndex 5 give ribbon_id = '2' , order_Index = 5 in the
            // statement text.
            return string.Format("Update [{0}] Set name = '{1}' , ribbon_id = '{2}' , order_Index = {3}  , image = '{4}' , caption = '{5}' , enabled = '{6}' , visable = '{7}' Where id0 = {8}",
                this.GetTableName(), 
                SqlText.Escape(this.Name), 
                this.RibbonID, 
                this.OrderIndex,
                SqlText.Escape(this.Image), 
                SqlText.Escape(this.Caption), 
                this.Enabled.ToString(), 
                this.Visable.ToString(), 
                this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UIPage";
        }
    }
}
