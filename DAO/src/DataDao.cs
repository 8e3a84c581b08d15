using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace DAO
{
    /// <summary>
    /// One database per device, db/&lt;deviceId&gt;.db, with table tbData: id, dtime, then one column
    /// sid_04_&lt;address&gt; / sid_03_&lt;address&gt; per recorded analog signal.
    /// </summary>
    public class DataDao : DAO
    {
        private static String connectStr(int deviceId)
        {
            // |DataDirectory| is expanded from the app domain's DataDirectory, and getDataBaseSize
            // resolves the same path, so the two must change together. Device 7 uses db\7.db.
            return String.Format("data source=|DataDirectory|\\db\\{0}.db;", deviceId);
        }

        /// <summary>
        /// 创建数据库文件
        /// </summary>
        public static void addDbFile(String path)
        {
            SQLiteConnection.CreateFile(path);
        }

        /// <summary>
        /// 按设备类型建数据表
        /// </summary>
        public static void createTable(int deviceId, DeviceType deviceType)
        {
            List<String> columns = new List<String>();
            // Input registers are added before holding registers, which fixes the column order of
            // the table.
            addColumns(columns, AnalogSignalType.PREFIX_COLUMN_NAME_F04, deviceType.signalInputRegisters);
            addColumns(columns, AnalogSignalType.PREFIX_COLUMN_NAME_F03, deviceType.signalHoldRegisters);
            // With if not exists an existing table is left as it is, so signals added to the
            // device type later get no column.
            String sql = "create table if not exists tbData (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, dtime DATETIME NOT NULL"
                + String.Concat(columns) + ");";
            executeNonQuery(connectStr(deviceId), sql);
        }

        private static void addColumns(List<String> columns, String prefix, Dictionary<UInt16, AnalogSignalType> signals)
        {
            // A device type without this register group adds no columns.
            if (signals == null) return;
            foreach (AnalogSignalType signal in signals.Values)
            {
                // Each entry starts with a comma so it can follow dtime directly. Enum signals are
                // stored as text, all others as real numbers.
                if (signal.isRecord)
                    columns.Add("," + prefix + signal.address + (signal.isEnum ? " TEXT" : " REAL"));
            }
        }

        /// <summary>
        /// 保存一条记录；values 已是 SQL 字面值
        /// </summary>
        public static void insert(int deviceId, DateTime dtime, List<String> columns, List<String> values)
        {
            // columns and values pair by position and must have the same count. values go into the
            // SQL as written, so text must already be quoted; only dtime is bound.
            String sql = "insert into tbData (dtime";
            foreach (String column in columns) sql += "," + column;
            sql += ") values (@dtime";
            foreach (String value in values) sql += "," + value;
            sql += ");";
            using (var conn = new SQLiteConnection(connectStr(deviceId)))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                command.Parameters.AddWithValue("@dtime", dtime);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询 [begin, end) 的记录
        /// </summary>
        public static DataTable select(int deviceId, DateTime begin, DateTime end, bool asc)
        {
            // asc only picks the sort direction. The range includes begin and excludes end.
            String sql = "select * from tbData where dtime >= @begin and dtime < @end order by dtime " + (asc ? "asc;" : "desc;");
            DataTable result = new DataTable();
            using (var conn = new SQLiteConnection(connectStr(deviceId)))
            using (var command = new SQLiteCommand(sql, conn))
            using (var adapter = new SQLiteDataAdapter(command))
            {
                command.Parameters.AddWithValue("@begin", begin);
                command.Parameters.AddWithValue("@end", end);
                // Fill opens and closes the connection itself.
                adapter.Fill(result);
            }
            return result;
        }

        /// <summary>
        /// 设备数据库文件的字节数
        /// </summary>
        public static long getDataBaseSize(int deviceId)
        {
            String dir = AppDomain.CurrentDomain.GetData("DataDirectory") as String ?? AppDomain.CurrentDomain.BaseDirectory;
            FileInfo file = new FileInfo(Path.Combine(dir, "db", deviceId + ".db"));
            // A device without a database file reports 0 bytes.
            return file.Exists ? file.Length : 0;
        }

        /// <summary>
        /// 今天最后一条记录中该信号的值，按 unitFactor / divisor 换算
        /// </summary>
        public static double getDeviceSignalValueOfToday(int deviceId, String column, int unitFactor, int divisor)
        {
            // Only records from local midnight on count, and with none today the result is 0.
            return lastValue(deviceId, column, DateTime.Now.Date, unitFactor, divisor);
        }

        /// <summary>
        /// 最后一条记录中该信号的值，按 unitFactor / divisor 换算
        /// </summary>
        public static double getDeviceSignalValue(int deviceId, String column, int unitFactor, int divisor)
        {
            return lastValue(deviceId, column, DateTime.MinValue, unitFactor, divisor);
        }

        private static double lastValue(int deviceId, String column, DateTime from, int unitFactor, int divisor)
        {
            // column is put into the SQL as a name. Rows where it is null are skipped, so the
            // newest record that holds the signal is used.
            String sql = String.Format("select {0} from tbData where dtime >= @from and {0} is not null order by dtime desc limit 1;", column);
            using (var conn = new SQLiteConnection(connectStr(deviceId)))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                command.Parameters.AddWithValue("@from", from);
                object value = command.ExecuteScalar();
                // No matching row gives 0. Example: stored 1234, unitFactor 10 and divisor 1000
                // give 12.34.
                if (value == null) return 0;
                return Convert.ToDouble(value) * unitFactor / divisor;
            }
        }
    }
}
