/*
 * Declares the contract the UI configuration entities share: load fields from a DataRow, name a
 * table, set visibility, and emit UPDATE and DELETE SQL text. SqlText doubles quotes in string
 * values, and three enums number item kinds.
 */
using System;
using System.Data;

namespace UIDataManage.Entity
{
    /// <summary>
    /// UI配置数据实体
    /// </summary>
    public interface IEntity
    {
        bool FillEntity(DataRow row);
        string GetTableName();
        bool SetVisable(bool visable);
        string GetSaveCommand();
        string GetDeleteCommand();
    }

    /// <summary>
    /// SQL文本转义
    /// </summary>
    internal static class SqlText
    {
        public static string Escape(string value)
        {
            // Doubling each quote turns it's into it''s, so the value stays inside one quoted
            // literal; null comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }

    public enum ControlType
    {
        Button = 1,
        Check = 2,
        Menu = 3,
    }

    public enum BackstageItemType
    {
        /// <summary>
        /// 命令按钮项
        /// </summary>
        CommandItem = 0,
        /// <summary>
        /// 选项卡按钮项
        /// </summary>
        TabItem = 1
    }

    public enum AppMenuItemType
    {
        /// <summary>
        /// 普通项，根据类型设置相关值
        /// </summary>
        Button = 0,
        /// <summary>
        /// 自定义项，由程序动态加载
        /// </summary>
        Customize = 1,
    }
}
