/*
 * Stores rooms (tbUnit rows of id and name) and the links between rooms and devices (tbUnitDevice
 * rows) in the main SQLite database. Each static method opens its own connection from
 * CONNECT_STR_MAIN and closes it when done, so calls share no state. Single statements go through
 * the inherited executeNonQuery or a local command. The two multi-row changes run every statement
 * on one connection inside a transaction, which is committed at the end or rolled back and
 * rethrown on the first exception.
 */
using Model;
using Model.View;
using SQLiteDAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAO
{
    public class UnitDao : DAO
    {
        public const String TABLE_TB_UNIT = "tbUnit";
        public const String TABLE_TB_UNIT_DEVICE = "tbUnitDevice";

        /// <summary>
        /// 获取房间列表
        /// </summary>
        /// <returns></returns>
        public static List<UnitData> getUnits()
        {
            List<UnitData> result = new List<UnitData>();
            // The select * result is mapped by position: column 0 is read as the int id and column
            // 1 as the name, so the table's column order must stay id, name.
            String sql = "select * from tbUnit;";
            using (var conn = new System.Data.SQLite.SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new System.Data.SQLite.SQLiteCommand(sql, conn))
            {
                conn.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        UnitData unit = new UnitData();
                        unit.id = reader.GetInt32(0);
                        unit.name = reader.GetString(1);
                        result.Add(unit);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 创建房间
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static void insertUnit(UnitData unit)
        {
            // Passing null for the first column lets SQLite assign the id, and only the name is
            // bound as a parameter.
            String sql = "insert into tbUnit values(null,@name);";
            using (var conn = new System.Data.SQLite.SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new System.Data.SQLite.SQLiteCommand(conn))
            {
                conn.Open();
                // The helper wraps this same command, so after ExecuteNonQuery it reads the row id
                // of the insert just made on this connection; it must be read before the
                // connection is disposed.
                SQLiteHelper helper = new SQLiteHelper(command);
                command.CommandText = sql;
                command.Parameters.AddWithValue("@name", unit.name);
                command.ExecuteNonQuery();
                // The new key is written back into the caller's object, narrowed from SQLite's
                // 64-bit row id to int, so after the call unit.id holds it.
                unit.id = (int)(helper.LastInsertRowId());
            }
        }

        /// <summary>
        /// 修改房间
        /// </summary>
        /// <param name="unitId"></param>
        /// <param name="unitName"></param>
        public static void updateUnit(int unitId,String unitName)
        {
            // The id is formatted into the text while the new name is bound as @name; an id that
            // matches no row changes nothing and raises no error.
            String sql = String.Format("update tbUnit set name=@name where id={0};",
                unitId
                );
            using (var conn = new System.Data.SQLite.SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new System.Data.SQLite.SQLiteCommand(conn))
            {
                conn.Open();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@name", unitName);
                command.ExecuteNonQuery();
                
            }
        }

        /// <summary>
        /// 删除房间
        /// </summary>
        /// <param name="id">房间的Id</param>
        /// <returns></returns>
        public static int deleteUnit(int id)
        {
            String sql = String.Format("PRAGMA foreign_keys=ON;delete from tbUnit where id = {0};",
                id);
            return executeNonQuery(CONNECT_STR_MAIN, sql);
        }

        /// <summary>
        /// Deletes a room and the given device rows together: either every delete takes effect, or
        /// on any exception none do and the exception is rethrown. An empty device list deletes
        /// only the room.
        /// </summary>
        public static void deleteUnitWithDevices(int unitId,List<DeviceData> devices)
        {
            using (var conn = new System.Data.SQLite.SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new System.Data.SQLite.SQLiteCommand(conn))
            {
                conn.Open();
                // Foreign keys are switched on before the transaction (SQLite ignores the pragma
                // inside one), so the deletes cascade to tbUnitDevice.
                command.CommandText = "PRAGMA foreign_keys=ON;";
                command.ExecuteNonQuery();
                var transaction = conn.BeginTransaction();
                try
                {
                    String sql;
                    // The unit row goes first.
                    sql = String.Format("delete from tbUnit where id = {0};", unitId);
                    command.CommandText = sql;
                    command.ExecuteNonQuery();

                    // Each device is removed from tbDevice by its id alone; the list is not
                    // checked against the room's relation rows.
                    foreach(DeviceData device in devices)
                    {
                        sql = String.Format("delete from tbDevice where id = {0};", device.id);
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }
                catch(Exception err)
                {
                    transaction.Rollback();
                    throw err;
                }
            }
        }

        /// <summary>
        /// 获取属于该房间的设备的Id
        /// </summary>
        /// <param name="unitId">房间的Id</param>
        /// <returns>房间中的设备的Id的列表</returns>
        public static List<int> getDeviceIdsInUnit(int unitId)
        {
            List<int> result = new List<int>();
            // Returns an empty list when the room has no relation rows.
            String sql = String.Format("select deviceId from tbUnitDevice where unitId={0};", unitId);
            using (var conn = new System.Data.SQLite.SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new System.Data.SQLite.SQLiteCommand(sql, conn))
            {
                conn.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int deviceId = reader.GetInt32(0);
                        result.Add(deviceId);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 替换房间与设备的关系
        /// </summary>
        /// <param name="unitId">房间的Id</param>
        /// <param name="deviceId">设备的Id</param>
        /// <returns></returns>
        public static int replaceUnitDeviceRelation(int unitId, int deviceId)
        {
            // Values go in positional order (id, unitId, deviceId). A null id gives a new key, and
            // REPLACE first deletes any existing row that conflicts on a unique constraint before
            // inserting.
            String sql = String.Format("replace into tbUnitDevice values (null,{0},{1});", unitId, deviceId);
            return executeNonQuery(CONNECT_STR_MAIN, sql);
        }

        /// <summary>
        /// 解除房间与设备的关系
        /// </summary>
        /// <param name="deviceId">设备的Id</param>
        /// <returns></returns>
        public static int deleteUnitDeviceRelation(int deviceId)
        {
            // Removes every relation row of the device, whatever room it is in.
            String sql = String.Format("delete from tbUnitDevice where deviceId = {0};", deviceId);
            return executeNonQuery(CONNECT_STR_MAIN, sql);
        }

        /// <summary>
        /// Applies a batch of room assignments in one transaction. Devices in the first list lose
        /// all room links, then each device in the second list is linked to the room held in its
        /// unitIdTemp. Deletes run before replaces, so a device that appears in both lists ends up
        /// linked.
        /// </summary>
        public static void changeUnitDeviceRelation(List<DeviceData> devicesWithoutUnit,List<DeviceData> devicesWithUnit)
        {
            using (var conn = new System.Data.SQLite.SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new System.Data.SQLite.SQLiteCommand(conn))
            {
                conn.Open();
                var transaction = conn.BeginTransaction();
                try
                {
                    String sql;
                    foreach(DeviceData device in devicesWithoutUnit)
                    {
                        sql = String.Format("delete from tbUnitDevice where deviceId={0};", device.id);
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }

                    foreach(DeviceData device in devicesWithUnit)
                    {
                        // unitIdTemp, not a stored room id, names the target room, so callers must
                        // set it before the call.
                        sql = String.Format("replace into tbUnitDevice values (null,{0},{1});",device.unitIdTemp,device.id);
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }

                    // A failure in either loop undoes the work of both.
                    transaction.Commit();
                }
                catch (Exception err)
                {
                    transaction.Rollback();
                    throw err;
                }
            }
        }
    }
}
