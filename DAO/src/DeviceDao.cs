using Model;
using SQLiteDAL;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DAO
{
    public class DeviceDao : DAO
    {
        /// <summary>
        /// 获取所有设备，带所属单元（无单元时 unitId 为 0）
        /// </summary>
        public static List<DeviceData> getDevices()
        {
            List<DeviceData> result = new List<DeviceData>();
            // The left joins keep devices that belong to no unit; those get unitId 0 and a null
            // unitName. A device in several units appears once per unit.
            String sql = @"select tbDevice.*, ifnull(tbUnit.id,0) as unitId, tbUnit.name as unitName
                           from tbDevice left join tbUnitDevice on tbUnitDevice.deviceId = tbDevice.id
                           left join tbUnit on tbUnit.id = tbUnitDevice.unitId order by tbDevice.id;";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DeviceData d = new DeviceData();
                        // Convert throws on DBNull, so every column read this way must be
                        // non-null. Text columns read with as give null instead.
                        d.id = Convert.ToInt32(reader["id"]);
                        d.createDateTime = Convert.ToDateTime(reader["createDateTime"]);
                        d.name = reader["name"] as String;
                        d.deviceTypeId = Convert.ToInt32(reader["deviceTypeId"]);
                        d.protocolId = Convert.ToInt32(reader["protocolId"]);
                        d.devcieInstallDateTime = Convert.ToDateTime(reader["devcieInstallDateTime"]);
                        d.capacity = Convert.ToDouble(reader["capacity"]);
                        d.fileName = reader["fileName"] as String;
                        // portType is stored as the enum's integer value.
                        d.portType = (SolarType.PortType)Convert.ToInt32(reader["portType"]);
                        d.writeDBInterval = Convert.ToInt32(reader["writeDBInterval"]);
                        d.ip = reader["ip"] as String;
                        d.port = Convert.ToInt32(reader["port"]);
                        d.com = reader["com"] as String;
                        d.baudrate = Convert.ToInt32(reader["baudrate"]);
                        d.dataBit = Convert.ToInt32(reader["dataBit"]);
                        d.stopBit = Convert.ToInt32(reader["stopBit"]);
                        d.parity = Convert.ToInt32(reader["parity"]);
                        d.writeTimeout = Convert.ToInt32(reader["writeTimeout"]);
                        d.readTimeout = Convert.ToInt32(reader["readTimeout"]);
                        // Values outside 0 to 65535 throw on conversion.
                        d.slaveId = Convert.ToUInt16(reader["slaveId"]);
                        d.interruptType = Convert.ToInt32(reader["interruptType"]);
                        d.unitId = Convert.ToInt32(reader["unitId"]);
                        d.unitName = reader["unitName"] as String;
                        result.Add(d);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 添加设备，新 id 写回对象
        /// </summary>
        public static void insertDevice(DeviceData device)
        {
            // The column list must match the parameter names set in addParameters, which
            // updateDevice uses too.
            String sql = @"insert into tbDevice (createDateTime,name,deviceTypeId,protocolId,devcieInstallDateTime,capacity,
                               fileName,portType,writeDBInterval,ip,port,com,baudrate,dataBit,stopBit,parity,writeTimeout,readTimeout,slaveId,interruptType)
                           values (@createDateTime,@name,@deviceTypeId,@protocolId,@devcieInstallDateTime,@capacity,
                               @fileName,@portType,@writeDBInterval,@ip,@port,@com,@baudrate,@dataBit,@stopBit,@parity,@writeTimeout,@readTimeout,@slaveId,@interruptType);";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                SQLiteHelper helper = new SQLiteHelper(command);
                addParameters(command, device);
                command.ExecuteNonQuery();
                // This is read on this connection before it closes, because the last insert rowid
                // is kept per connection.
                device.id = (int)(helper.LastInsertRowId());
            }
        }

        /// <summary>
        /// 修改设备
        /// </summary>
        public static void updateDevice(DeviceData device)
        {
            String sql = @"update tbDevice set createDateTime=@createDateTime,name=@name,deviceTypeId=@deviceTypeId,protocolId=@protocolId,
                               devcieInstallDateTime=@devcieInstallDateTime,capacity=@capacity,fileName=@fileName,portType=@portType,
                               writeDBInterval=@writeDBInterval,ip=@ip,port=@port,com=@com,baudrate=@baudrate,dataBit=@dataBit,stopBit=@stopBit,
                               parity=@parity,writeTimeout=@writeTimeout,readTimeout=@readTimeout,slaveId=@slaveId,interruptType=@interruptType
                           where id=@id;";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                addParameters(command, device);
                // @id is added after the shared parameters. An id with no row updates nothing and
                // raises no error.
                command.Parameters.AddWithValue("@id", device.id);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// This is shared by insertDevice and updateDevice, so a field added here must appear in
        /// both statements, and a renamed parameter breaks both.
        /// </summary>
        private static void addParameters(SQLiteCommand command, DeviceData d)
        {
            command.Parameters.AddWithValue("@createDateTime", d.createDateTime);
            command.Parameters.AddWithValue("@name", d.name);
            command.Parameters.AddWithValue("@deviceTypeId", d.deviceTypeId);
            command.Parameters.AddWithValue("@protocolId", d.protocolId);
            command.Parameters.AddWithValue("@devcieInstallDateTime", d.devcieInstallDateTime);
            command.Parameters.AddWithValue("@capacity", d.capacity);
            command.Parameters.AddWithValue("@fileName", d.fileName);
            // Enums are written as integers to match how getDevices reads them back.
            command.Parameters.AddWithValue("@portType", (int)d.portType);
            command.Parameters.AddWithValue("@writeDBInterval", d.writeDBInterval);
            command.Parameters.AddWithValue("@ip", d.ip);
            command.Parameters.AddWithValue("@port", d.port);
            command.Parameters.AddWithValue("@com", d.com);
            command.Parameters.AddWithValue("@baudrate", d.baudrate);
            command.Parameters.AddWithValue("@dataBit", d.dataBit);
            command.Parameters.AddWithValue("@stopBit", d.stopBit);
            command.Parameters.AddWithValue("@parity", d.parity);
            command.Parameters.AddWithValue("@writeTimeout", d.writeTimeout);
            command.Parameters.AddWithValue("@readTimeout", d.readTimeout);
            // slaveId is written widened to int and read back with a UInt16 conversion.
            command.Parameters.AddWithValue("@slaveId", (int)d.slaveId);
            command.Parameters.AddWithValue("@interruptType", d.interruptType);
        }
    }
}
