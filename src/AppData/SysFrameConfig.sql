--start
CREATE TABLE [SYS_T_D_UIRibbon] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    is_main BOOLEAN,
    is_touch_ui BOOLEAN,
    is_qat_location BOOLEAN,
    visable BOOLEAN,
    style INTEGER,
    is_appmenu BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIPage] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    ribbon_id INTEGER,
    order_Index INTEGER,
    image TEXT,
    caption TEXT,
    enabled BOOLEAN,
    visable BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIGroup] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    page_id INTEGER,
    enabled BOOLEAN,
    order_Index INTEGER,
    caption TEXT,
    visable BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIControl] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    group_id INTEGER,
    type_id INTEGER,
    order_Index INTEGER,
    parent_ctrl_id INTEGER,
    funcation_id INTEGER,
    enabled BOOLEAN,
    visable BOOLEAN,
    glyph TEXT,
    caption TEXT,
    beginGroup BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIControlType] (
    id0 INTEGER PRIMARY KEY,
    name TEXT
);
--end
--start
CREATE TABLE [SYS_T_D_UIButton] (
    id0 INTEGER PRIMARY KEY,
    control_id INTEGER
);
--end
--start
CREATE TABLE [SYS_T_D_UICheck] (
    id0 INTEGER PRIMARY KEY,
    control_id INTEGER,
    is_checked BOOLEAN,
    check_box_visibility INTEGER
);
--end
--start
CREATE TABLE [SYS_T_D_UIMenu] (
    id0 INTEGER PRIMARY KEY,
    control_id INTEGER
);
--end
--start
CREATE TABLE [SYS_T_D_UIMenuGroup] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    enabled BOOLEAN,
    visable BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIMenuItem] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    item_name TEXT,
    caption TEXT,
    visable BOOLEAN,
    enable BOOLEAN,
    remark TEXT
);
--end
--start
CREATE TABLE [SYS_T_D_UIFuncation] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    obj_id INTEGER,
    obj_code TEXT,
    method_name TEXT,
    param TEXT,
    is_main_method BOOLEAN,
    remark TEXT
);
--end
--start
CREATE TABLE [SYS_T_D_UIObject] (
    id0 INTEGER PRIMARY KEY,
    code TEXT,
    assembly_name TEXT,
    class_name TEXT,
    param TEXT,
    remark TEXT
);
--end
--start
CREATE TABLE [SYS_T_D_UIListener] (
    id0 INTEGER PRIMARY KEY,
    obj_id INTEGER,
    event_id INTEGER,
    remark TEXT
);
--end
--start
CREATE TABLE [SYS_T_D_UIFrame] (
    id0 INTEGER PRIMARY KEY,
    caption TEXT,
    icon_res TEXT,
    softwave_name TEXT,
    is_active BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIQuickAccessToolbar] (
    id0 INTEGER PRIMARY KEY,
    control_id INTEGER,
    order_Index INTEGER,
    visable BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIStartButton] (
    id0 INTEGER PRIMARY KEY,
    ribbon_id INTEGER,
    name TEXT,
    caption TEXT,
    visable BOOLEAN,
    enable BOOLEAN,
    glyph TEXT,
    large_glyph TEXT,
    remark TEXT,
    item_type INTEGER,
    [order] INTEGER,
    shortcut INTEGER,
    function_id INTEGER,
    is_new_group BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIBackstageItem] (
    id0 INTEGER PRIMARY KEY,
    ribbon_id INTEGER,
    name TEXT,
    caption TEXT,
    [order] INTEGER,
    visible BOOLEAN,
    enable BOOLEAN,
    image TEXT,
    item_type INTEGER,
    shortcut INTEGER,
    is_new_group BOOLEAN,
    is_lazy_load BOOLEAN,
    function_id INTEGER
);
--end
--start
CREATE TABLE [SYS_T_D_UILeftContro] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    obj_id INTEGER,
    obj_code TEXT,
    text TEXT,
    enabled BOOLEAN,
    image TEXT,
    order_Index INTEGER,
    visable BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_TabPage] (
    id0 INTEGER PRIMARY KEY,
    name TEXT,
    caption TEXT,
    visable BOOLEAN,
    enable BOOLEAN,
    remark TEXT,
    [group] INTEGER,
    funcation_id INTEGER
);
--end
--start
CREATE TABLE [SYS_T_D_PanelGroup] (
    [group] INTEGER PRIMARY KEY,
    refgroup INTEGER,
    refpos INTEGER,
    visible BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIResourceManager] (
    id0 INTEGER PRIMARY KEY,
    [group] TEXT,
    source TEXT,
    visible BOOLEAN
);
--end
--start
CREATE TABLE [SYS_T_D_UIResources] (
    id0 INTEGER PRIMARY KEY,
    [group] TEXT,
    name TEXT,
    source TEXT,
    type TEXT,
    activate BOOLEAN,
    remark TEXT
);
--end
