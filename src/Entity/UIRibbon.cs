/*
 * Maps a Ribbon row of name, display flags, a style number and an application menu flag to
 * properties, and writes them back as UPDATE or DELETE text keyed on id0. The constructor defaults
 * Visable to true, so a Ribbon created in code is visible before any row is loaded. FillEntity
 * overwrites that default from the visable column.
 */
using System.Data;
using System.ComponentModel;

namespace UIDataManage.Entity
{
    /// <summary>
    /// UI Ribbon表
    /// </summary>
    public class UIRibbon : IEntity
    {
        /// <summary>
        /// Ribbon编号
        /// </summary>
        [Description("Ribbon编号")]
        public int ID { get; set; }

        /// <summary>
        /// Ribbon名称
        /// </summary>
        [Description("Ribbon名称")]
        public string Name { get; set; }

        /// <summary>
        /// 是否当前系统显示的Ribbon
        /// </summary>
        [Description("是否当前系统显示的Ribbon")]
        public bool IsMain { get; set; }

        /// <summary>
        /// 是否支持触屏模式
        /// </summary>
        [Description("是否支持触屏模式")]
        public bool IsTouchUI { get; set; }

        /// <summary>
        /// 是否显示QAT位置切换按键
        /// </summary>
        [Description("是否显示QAT位置切换按键")]
        public bool IsQATLocation { get; set; }

        /// <summary>
        /// Ribbon是否可见
        /// </summary>
        [Description("Ribbon是否可见")]
        public bool Visable { get; set; }


        /// <summary>
        /// Read from and written to the style column unchanged; GetSaveCommand quotes it, so Style
        /// 3 is written as style = '3'.
        /// </summary>
        public int Style { get; set; }
        

        /// <summary>
        /// Backed by the is_appmenu column and saved as quoted True or False.
        /// </summary>
        public bool IsAppMenu { get; set; }

        public UIRibbon()
        {
            this.Visable = true;
        }

        public bool FillEntity(DataRow row)
        {
            this.ID = ValueConvert.ValueToInt32(row["id0"]);
            this.Name = ValueConvert.ValueToString(row["name"]);
            this.IsMain = ValueConvert.ValueToBool(row["is_main"]);
            this.IsTouchUI = ValueConvert.ValueToBool(row["is_touch_ui"]);
            this.IsQATLocation = ValueConvert.ValueToBool(row["is_qat_location"]);
            this.Visable = ValueConvert.ValueToBool(row["visable"]);
            this.Style = ValueConvert.ValueToInt32(row["style"]);
            this.IsAppMenu = ValueConvert.ValueToBool(row["is_appmenu"]);
            return true;
        }

        public bool SetVisable(bool visable)
        {
            this.Visable = visable;
            return true;
        }
        public string GetSaveCommand()
        {
            // Name is the only escaped value, and the five flags become quoted True or False.
            // IsMain true with IsTouchUI false yields is_main = 'True', is_touch_ui = 'False'.
            return string.Format("Update [{0}] Set name = '{1}', is_main = '{2}', is_touch_ui = '{3}', is_qat_location = '{4}', visable = '{5}', style = '{6}', is_appmenu = '{7}' Where id0 = {8}", GetTableName(), SqlText.Escape(this.Name), this.IsMain.ToString(), this.IsTouchUI.ToString(), this.IsQATLocation.ToString(), this.Visable.ToString(), this.Style, this.IsAppMenu.ToString(), this.ID);
        }
        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE id0 = {1}", GetTableName(), this.ID);
        }
        public string GetTableName()
        {
            return "SYS_T_D_UIRibbon";
        }
    }
}
