/*
 * Brings the SQLite database db/main.db up to the current schema, one step at a time, printing
 * each step to the console. Main first adds the interruptType column to tbDevice and fills it,
 * then creates the unit tables and the index. Each step runs only if its check finds the column or
 * table missing, so running the program again makes no changes. Every call builds the same
 * connection string again.
 */
using System;
using Util.Sqlite;
using Util;
using System.IO;

namespace VerisonCheck
{
    public class VersionCheck
    {

        /// <summary>
        /// Adds the column with no default, so the rows already in the table get NULL in
        /// interruptType until sql_102 runs.
        /// </summary>
        private const String sql_101 = "alter table 'tbDevice' add 'interruptType' INTEGER;";
        /// <summary>
        /// Has no WHERE clause, so it sets interruptType to 0 on every row. It must run after
        /// sql_101 has added the column.
        /// </summary>
        private const String sql_102 = "update tbDevice set interruptType=0;";
  
        #region 单元的sql
        private const string sql_1 = @"drop table if exists tbUnit;
                                        create table tbUnit (
                                                id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                                name TEXT NOT NULL unique -- 单元名称
                                        );";

        /// <summary>
        /// The unique deviceId lets each device belong to at most one unit. The cascades remove a
        /// link row when its unit or its device is deleted.
        /// </summary>
        private const string sql_2 = @"drop table if exists tbUnitDevice;
                                            create table tbUnitDevice (
                                                    id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                                    unitId INTEGER NOT NULL, -- 单元id

                                                    -- 保证 deviceid唯一，设备和单元为多对一的关系
                                                    deviceId INTEGER NOT NULL unique, -- 设备id

                                                    -- 建立外键 并保证级联删除
                                                    CONSTRAINT fk_UnitDevice_unitId FOREIGN KEY(unitId) REFERENCES tbUnit(id) on delete cascade,
                                                    CONSTRAINT fk_UnitDevice_deviceId FOREIGN KEY(deviceId) REFERENCES tbDevice(id) on delete cascade        
                                            );";
        /// <summary>
        /// Indexes unitId so that looking up the devices of one unit does not scan the whole table.
        /// </summary>
        private const string sql_3 = "create index 'index_tbUnitDevice_unitId' on tbUnitDevice ('unitId' ASC);";


        #endregion 单元的sql

        static void Main(string[] args)
        {
            Console.WriteLine("开始检查...");

            // 判断是否存在该列
            bool isExist = SqliteUtil.columnIsExist("data source=|DataDirectory|" + Path.DirectorySeparatorChar + "db"
                + Path.DirectorySeparatorChar + "main.db;", "tbDevice", "interruptType");
            if (!isExist)
            {
                Console.WriteLine("缺少字段interruptType，开始新增字段...");
                SqliteUtil.executeSql("data source=|DataDirectory|" + Path.DirectorySeparatorChar + "db"
                + Path.DirectorySeparatorChar + "main.db;", sql_101);
                Console.WriteLine("为新增字段赋值...");
                SqliteUtil.executeSql("data source=|DataDirectory|" + Path.DirectorySeparatorChar + "db"
                + Path.DirectorySeparatorChar + "main.db;", sql_102);
            }

            // 判断是否存在表tbUnit
            isExist = SqliteUtil.tabbleIsExist("data source=|DataDirectory|" + Path.DirectorySeparatorChar + "db"
                + Path.DirectorySeparatorChar + "main.db;", "tbUnit");
            if (!isExist)
            {
                Console.WriteLine("不存在单元表，开始创建单元表...");
                SqliteUtil.executeSql("data source=|DataDirectory|" + Path.DirectorySeparatorChar + "db"
                + Path.DirectorySeparatorChar + "main.db;", sql_1);

                // tbUnitDevice is checked only inside the branch for a missing tbUnit. If tbUnit
                // already exists, this block does not run.
                isExist = SqliteUtil.tabbleIsExist("data source=|DataDirectory|" + Path.DirectorySeparatorChar + "db"
                + Path.DirectorySeparatorChar + "main.db;", "tbUnitDevice");
                if (!isExist)
                {
                    Console.WriteLine("不存在单元表格，开始创建单元设备关系表...");
                    SqliteUtil.executeSql("data source=|DataDirectory|" + Path.DirectorySeparatorChar + "db"
                        + Path.DirectorySeparatorChar + "main.db;", sql_2);

                    // The index is created right after its table, in the same branch.
                    Console.WriteLine("不存在单元表格，开始创建索引...");
                    SqliteUtil.executeSql("data source=|DataDirectory|" + Path.DirectorySeparatorChar + "db"
                        + Path.DirectorySeparatorChar + "main.db;", sql_3);
                }
            }
            Console.WriteLine("完成，按任意键结束...");
            // Waits for a key press so the console stays open to show the output. Passing false
            // echoes the key.
            Console.ReadKey(false);
        }
    }
}
