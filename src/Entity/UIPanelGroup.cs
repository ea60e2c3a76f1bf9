/*
 * Maps a panel group row that points to a parent group and a position. The row is keyed by a group
 * number rather than id0, and the class builds its UPDATE and DELETE text against that key.
 */
using System.Data;

namespace UIDataManage.Entity
{
    public class UIPanelGroup : IEntity
    {
        public const int ROOT_GROUP = -1;

        /// <summary>
        /// Evaluates to 3, the two low bits combined.
        /// </summary>
        public const int DEFAULT_STYLE = (1 | 2);

        /// <summary>
        /// 组编号
        /// </summary>
        public int Group { get; set; }
        /// <summary>
        /// 父组编号
        /// </summary>
        public int RefGroup { get; set; }
        /// <summary>
        /// 组位置
        /// </summary>
        public int RefPos { get; set; }

   
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible { get; set; }

        public bool FillEntity(DataRow row)
        {
            this.Group = ValueConvert.ValueToInt32(row["group"]);
            this.RefGroup = ValueConvert.ValueToInt32(row["refgroup"]);
            this.RefPos = ValueConvert.ValueToInt32(row["refpos"]);
            this.Visible = ValueConvert.ValueToBool(row["visible"]);
            return true;
        }
        /// <summary>
        /// The property here is spelled Visible, but the interface method keeps the Visable
        /// spelling.
        /// </summary>
        public bool SetVisable(bool visable)
        {
            this.Visible = visable;
            return true;
        }
        public string GetSaveCommand()
        {
            // group is bracketed because it is a reserved word in SQL. The key is the Group
            // property, so changing Group before saving updates a different row instead of
            // renumbering this one.
            return string.Format("Update [{0}] Set refgroup = '{1}' , refpos = '{2}' , visible = '{3}' Where [group] = {4}",
                GetTableName(), 
                this.RefGroup, 
                this.RefPos, 
                this.Visible.ToString(), 
                this.Group);
        }

        public string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE [group] = {1}", 
                GetTableName(), 
                this.Group);
        }

        public string GetTableName()
        {
            return "SYS_T_D_PanelGroup";
        }
    }
}
