/*
 * Builds a new settings database from the shipped SysFrameConfig.sql and then works through it as
 * a library caller would. It stores two controls and one function through DataManage, and writes a
 * ribbon row with raw SQL. It prints all three tables, hides one control, deletes the other, and
 * prints them again to show the change.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using UIDataManage;
using UIDataManage.Entity;
using UIDataManage.Sqlite;

namespace UIDataManage.Example
{
    /// <summary>
    /// Makes a fresh settings database from the shipped schema, then saves, lists, hides and
    /// deletes entries as a caller of the library does.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // The old file is removed first so the schema script always runs against an empty
            // database; File.Delete does not throw when the file is absent.
            string dbPath = SysFrameDao.Instance.DataPath;
            File.Delete(dbPath);
            SysFrameDao.Instance.ExcuteSqlFile(Path.Combine(AppContext.BaseDirectory, "AppData", "SysFrameConfig.sql"), dbPath);
            Console.WriteLine("Created " + dbPath + " from the shipped schema");

            // OrderIndex is left unset on the first control and given 1 on the second.
            List<UIControl> controls = new List<UIControl>
            {
                new UIControl { ID = 1, Name = "btnOpen", GroupID = 1, TypeID = (int)ControlType.Button, Enabled = true, Visable = true, Caption = "Open" },
                new UIControl { ID = 2, Name = "chkGrid", GroupID = 1, TypeID = (int)ControlType.Check, OrderIndex = 1, Enabled = true, Visable = true, Caption = "Show grid" },
            };
            // SaveAllEntityList returns a bool, so the output shows true or false rather than a
            // row count.
            Console.WriteLine("Insert 2 controls: " + DataManage<UIControl>.SaveAllEntityList(controls));

            List<UIFuncation> funcations = new List<UIFuncation>
            {
                new UIFuncation { ID = 1, Name = "OpenFile", ObjCode = "MainForm", MethodName = "OpenFile", IsMainFormMethod = true },
            };
            Console.WriteLine("Insert 1 function: " + DataManage<UIFuncation>.SaveAllEntityList(funcations));

            // The ribbon bypasses DataManage and names its columns (id0, name, is_main, visable)
            // directly; the call returns the affected row count, here 1.
            int rows = SysFrameDao.Instance.ExecuteNonQuery(
                "INSERT INTO [SYS_T_D_UIRibbon] (id0, name, is_main, visable) VALUES (@id, @name, @main, @visable)",
                new SQLiteParameter[] { new SQLiteParameter("@id", 1), new SQLiteParameter("@name", "MainRibbon"), new SQLiteParameter("@main", true), new SQLiteParameter("@visable", true) });
            Console.WriteLine("Insert 1 ribbon: " + rows + " row");

            // PrintAll hands back the stored controls so Main can edit the loaded instances.
            List<UIControl> loaded = PrintAll();

            // Indexes 0 and 1 assume both inserted controls came back; saving the loaded instance
            // then updates its existing row.
            loaded[0].SetVisable(false);
            Console.WriteLine("Hide " + loaded[0].Name + ": " + DataManage<UIControl>.SaveAllEntityList(new List<UIControl> { loaded[0] }));
            Console.WriteLine("Delete " + loaded[1].Name + ": " + DataManage<UIControl>.DeleteEntityList(new List<UIControl> { loaded[1] }));

            // The second listing shows the hidden control with visable=False and the deleted one
            // gone.
            PrintAll();
        }

        /// <summary>
        /// Loads and prints ribbons, functions and controls in that order, returning only the
        /// controls.
        /// </summary>
        static List<UIControl> PrintAll()
        {
            List<UIRibbon> ribbons;
            DataManage<UIRibbon>.GetAllEntityList(out ribbons);
            foreach (UIRibbon ribbon in ribbons)
                Console.WriteLine("  ribbon   " + ribbon.ID + " " + ribbon.Name + " main=" + ribbon.IsMain + " visable=" + ribbon.Visable);

            List<UIFuncation> funcations;
            DataManage<UIFuncation>.GetAllEntityList(out funcations);
            foreach (UIFuncation funcation in funcations)
                Console.WriteLine("  function " + funcation.ID + " " + funcation.Name + " -> " + funcation.ObjCode + "." + funcation.MethodName);

            List<UIControl> controls;
            DataManage<UIControl>.GetAllEntityList(out controls);
            foreach (UIControl control in controls)
                Console.WriteLine("  control  " + control.ID + " " + control.Name + " \"" + control.Caption + "\" type=" + control.CtrlType + " visable=" + control.Visable);
            return controls;
        }
    }
}
