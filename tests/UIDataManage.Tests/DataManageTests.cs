/*
 * Tests DataManage's save, load and delete on controls and functions against the shared database.
 * One test inserts new entities and saves the same instances again to update them, then checks
 * that every field reloads as saved. Both tests leave their tables empty so others in the
 * collection start clean. The other test checks that a failing statement rolls back the whole
 * list.
 */
using System.Collections.Generic;
using UIDataManage.Entity;
using Xunit;

namespace UIDataManage.Tests
{
    /// <summary>
    /// Joining the "Database" collection gives these tests the single database that DatabaseFixture
    /// builds, shared with the other test classes.
    /// </summary>
    [Collection("Database")]
    public class DataManageTests
    {
        [Fact]
        public void SaveInsertsNewControlsAndFuncationsThenUpdatesThem()
        {
            // Every field gets a distinct value, and the caption holds a quote, so a swapped
            // column or broken quoting shows up on reload.
            List<UIControl> newControls = new List<UIControl>
            {
                new UIControl { ID = 1, Name = "btnOpen", GroupID = 3, TypeID = (int)ControlType.Button, OrderIndex = 4, ParentCtrlID = 5, FuncationID = 6, Enabled = true, Visable = false, Glyph = "open.png", Caption = "Open 'file'", BeginGroup = true },
            };
            List<UIFuncation> newFuncations = new List<UIFuncation>
            {
                new UIFuncation { ID = 2, Name = "OpenFile", ObjID = 8, ObjCode = "MainForm", MethodName = "Open", Param = "-r", IsMainFormMethod = true, Remark = "it's" },
            };
            Assert.True(DataManage<UIControl>.SaveAllEntityList(newControls));
            Assert.True(DataManage<UIFuncation>.SaveAllEntityList(newFuncations));
            // Saving the same instances again updates the rows they inserted.
            newControls[0].SetVisable(true);
            newFuncations[0].Remark = "it's main";
            Assert.True(DataManage<UIControl>.SaveAllEntityList(newControls));
            Assert.True(DataManage<UIFuncation>.SaveAllEntityList(newFuncations));

            List<UIControl> controls;
            Assert.True(DataManage<UIControl>.GetAllEntityList(out controls));
            UIControl control = Assert.Single(controls);
            // Comparing two object arrays checks all fields in one assertion; IsNew is expected
            // false on a loaded entity and Visable true from the second save.
            Assert.Equal(new object[] { 1, "btnOpen", 3, (int)ControlType.Button, ControlType.Button, 4, 5, 6, true, true, "open.png", "Open 'file'", true, false },
                new object[] { control.ID, control.Name, control.GroupID, control.TypeID, control.CtrlType, control.OrderIndex, control.ParentCtrlID, control.FuncationID, control.Enabled, control.Visable, control.Glyph, control.Caption, control.BeginGroup, control.IsNew });

            List<UIFuncation> funcations;
            Assert.True(DataManage<UIFuncation>.GetAllEntityList(out funcations));
            UIFuncation funcation = Assert.Single(funcations);
            Assert.Equal(new object[] { 2, "OpenFile", 8, "MainForm", "Open", "-r", true, "it's main", false },
                new object[] { funcation.ID, funcation.Name, funcation.ObjID, funcation.ObjCode, funcation.MethodName, funcation.Param, funcation.IsMainFormMethod, funcation.Remark, funcation.IsNew });

            // Deleting the reloaded rows returns the tables to empty for later tests.
            Assert.True(DataManage<UIControl>.DeleteEntityList(controls));
            Assert.True(DataManage<UIFuncation>.DeleteEntityList(funcations));
        }

        [Fact]
        public void SaveRollsBackTheWholeListWhenOneStatementFails()
        {
            // The third entity reuses ID 10, so its statement fails after two others have run.
            List<UIControl> list = new List<UIControl> { new UIControl { ID = 10 }, new UIControl { ID = 11 }, new UIControl { ID = 10 } };

            Assert.False(DataManage<UIControl>.SaveAllEntityList(list));

            List<UIControl> stored;
            // GetAllEntityList is expected to return false on an empty table while still giving an
            // empty list, which proves neither earlier insert survived.
            Assert.False(DataManage<UIControl>.GetAllEntityList(out stored));
            Assert.Empty(stored);
        }
    }
}
