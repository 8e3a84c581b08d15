using Model;
using SQLiteDAL;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DAO
{
    /// <summary>
    /// Alerts in tbAlert. The selects return one page (pages count from 1), newest first, and give
    /// the count of all matching rows as total.
    /// </summary>
    public class AlertDao : DAO
    {
        /// <summary>
        /// 保存报警，新 id 写回对象
        /// </summary>
        public static void insert(AlertData alert)
        {
            // The statement names the columns it sets, so id is left to SQLite and read back
            // afterwards.
            String sql = @"insert into tbAlert (type, deviceId, signalId, dtime, value, message, isAlert)
                           values (@type, @deviceId, @signalId, @dtime, @value, @message, @isAlert);";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                SQLiteHelper helper = new SQLiteHelper(command);
                // The enum is stored as its integer value and page casts it back, so renumbering
                // AlertType changes the meaning of stored rows.
                command.Parameters.AddWithValue("@type", (int)alert.type);
                command.Parameters.AddWithValue("@deviceId", alert.deviceId);
                command.Parameters.AddWithValue("@signalId", alert.signalId);
                command.Parameters.AddWithValue("@dtime", alert.dtime);
                command.Parameters.AddWithValue("@value", alert.value);
                command.Parameters.AddWithValue("@message", alert.message);
                command.Parameters.AddWithValue("@isAlert", alert.isAlert);
                command.ExecuteNonQuery();
                // This must run on this connection before it closes, because the last insert rowid
                // is kept per connection. Ids past int.MaxValue do not fit the cast.
                alert.id = (int)(helper.LastInsertRowId());
            }
        }

        /// <summary>
        /// 某设备在 [begin, end) 的报警
        /// </summary>
        public static List<AlertData> select(int deviceId, DateTime begin, DateTime end, out int total, int pageIndex, int pageSize)
        {
            return page(c =>
            {
                c.Parameters.AddWithValue("@deviceId", deviceId);
                return "deviceId = @deviceId";
            }, begin, end, out total, pageIndex, pageSize);
        }

        /// <summary>
        /// 某类型、某设备在 [begin, end) 的报警
        /// </summary>
        public static List<AlertData> select(SolarType.AlertType type, int deviceId, DateTime begin, DateTime end, ref int total, int pageIndex, int pageSize)
        {
            return page(c =>
            {
                c.Parameters.AddWithValue("@type", (int)type);
                c.Parameters.AddWithValue("@deviceId", deviceId);
                return "type = @type and deviceId = @deviceId";
            }, begin, end, out total, pageIndex, pageSize);
        }

        /// <summary>
        /// 多个设备在 [begin, end) 的报警
        /// </summary>
        public static List<AlertData> selectAll(List<int> deviceIds, DateTime begin, DateTime end, ref int total, int pageIndex, int pageSize)
        {
            return page(c => "deviceId in (" + idParameters(c, deviceIds) + ")", begin, end, out total, pageIndex, pageSize);
        }

        /// <summary>
        /// where adds its parameters to the command and returns the filter on type and device.
        /// </summary>
        private static List<AlertData> page(Func<SQLiteCommand, String> where, DateTime begin, DateTime end,
            out int total, int pageIndex, int pageSize)
        {
            List<AlertData> result = new List<AlertData>();
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(conn))
            {
                conn.Open();
                // where runs first so that its parameters are on the command before either select
                // uses them. Its text must be a bare condition, since it is joined with " and ".
                String filter = where(command) + " and dtime >= @begin and dtime < @end";
                command.Parameters.AddWithValue("@begin", begin);
                command.Parameters.AddWithValue("@end", end);
                // total counts every matching row, not just this page, with the same filter and
                // parameters as the page query.
                command.CommandText = "select count(*) from tbAlert where " + filter + ";";
                total = Convert.ToInt32(command.ExecuteScalar());

                // id breaks ties between alerts with the same dtime, so rows do not shift between
                // pages.
                command.CommandText = "select id, type, deviceId, signalId, dtime, value, message, isAlert from tbAlert where "
                    + filter + " order by dtime desc, id desc limit @pageSize offset @offset;";
                command.Parameters.AddWithValue("@pageSize", pageSize);
                // Pages count from 1: page 3 with pageSize 20 gives offset 40.
                command.Parameters.AddWithValue("@offset", (pageIndex - 1) * pageSize);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        AlertData alert = new AlertData();
                        alert.id = reader.GetInt32(0);
                        alert.type = (SolarType.AlertType)reader.GetInt32(1);
                        alert.deviceId = reader.GetInt32(2);
                        alert.signalId = reader.GetInt32(3);
                        alert.dtime = reader.GetDateTime(4);
                        // value and message may be NULL. The other columns are read without a null
                        // check and must hold values.
                        alert.value = reader.IsDBNull(5) ? null : reader.GetString(5);
                        alert.message = reader.IsDBNull(6) ? null : reader.GetString(6);
                        alert.isAlert = reader.GetBoolean(7);
                        result.Add(alert);
                    }
                }
            }
            return result;
        }
    }
}
