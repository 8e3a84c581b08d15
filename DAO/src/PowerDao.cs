using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DAO
{
    /// <summary>
    /// Power (kW), one row per device and 5-minute time in tbPower.
    /// </summary>
    public class PowerDao : DAO
    {
        /// <summary>
        /// 保存设备某 5 分钟时刻的功率（同一时刻的旧值被替换）
        /// </summary>
        public static void replaceInto(int deviceId, DateTime dtime, String power)
        {
            String sql = "replace into tbPower (deviceId, dtime, power) values (@deviceId, @dtime, @power);";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                command.Parameters.AddWithValue("@deviceId", deviceId);
                // dtime is stored as given, so callers must pass the same aligned time for a row
                // to be replaced.
                command.Parameters.AddWithValue("@dtime", dtime);
                command.Parameters.AddWithValue("@power", power);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// [begin, end) 内各设备功率之和：时刻（取整到 stepSeconds）→ kW
        /// </summary>
        public static Dictionary<DateTime, double> select(List<int> deviceIds, DateTime begin, DateTime end, int stepSeconds)
        {
            Dictionary<DateTime, double> result = new Dictionary<DateTime, double>();
            // Ticks are long, so large steps do not overflow int. stepSeconds must be above 0, or
            // the modulo below divides by zero.
            long step = stepSeconds * TimeSpan.TicksPerSecond;
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(conn))
            {
                conn.Open();
                command.CommandText = "select dtime, power from tbPower where deviceId in (" + idParameters(command, deviceIds)
                    + ") and dtime >= @begin and dtime < @end;";
                command.Parameters.AddWithValue("@begin", begin);
                command.Parameters.AddWithValue("@end", end);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DateTime t = reader.GetDateTime(0);
                        // This floors to the step: with 900 seconds, 10:07 falls in 10:00. Rows in
                        // one bucket are summed, not averaged, across devices and times.
                        DateTime k = new DateTime(t.Ticks - t.Ticks % step);
                        double value;
                        result.TryGetValue(k, out value);
                        result[k] = value + Convert.ToDouble(reader[1]);
                    }
                }
            }
            return result;
        }
    }
}
