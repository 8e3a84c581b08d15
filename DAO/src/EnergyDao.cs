using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DAO
{
    /// <summary>
    /// Daily energy (kWh), one row per device and day in tbEnergy.
    /// </summary>
    public class EnergyDao : DAO
    {
        /// <summary>
        /// 保存设备当天的发电量（同一天的旧值被替换）
        /// </summary>
        public static void replaceInto(int deviceId, DateTime dtime, String energy)
        {
            // Replace swaps out a row only when it collides on a unique key of tbEnergy. dtime is
            // cut to the date, so every call on the same day gives the same dtime.
            String sql = "replace into tbEnergy (deviceId, dtime, energy) values (@deviceId, @dtime, @energy);";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                command.Parameters.AddWithValue("@deviceId", deviceId);
                command.Parameters.AddWithValue("@dtime", dtime.Date);
                command.Parameters.AddWithValue("@energy", energy);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 某月各天的发电量之和：日 → kWh
        /// </summary>
        public static Dictionary<int, double> getMonthlyEnergy(List<int> deviceIds, int year, int month)
        {
            DateTime begin = new DateTime(year, month, 1);
            // AddMonths moves December to January of the next year. Days with no rows are missing
            // from the result rather than 0.
            return sum(deviceIds, begin, begin.AddMonths(1), d => d.Day);
        }

        /// <summary>
        /// 某年各月的发电量之和：月 → kWh
        /// </summary>
        public static Dictionary<int, double> getYearlyEnergy(List<int> deviceIds, int year)
        {
            return sum(deviceIds, new DateTime(year, 1, 1), new DateTime(year + 1, 1, 1), d => d.Month);
        }

        /// <summary>
        /// fromYear 到 toYear 各年的发电量之和：年 → kWh
        /// </summary>
        public static Dictionary<int, double> getSumEnergy(List<int> deviceIds, int fromYear, int toYear)
        {
            // toYear is included, since the range ends at the first of January after it.
            return sum(deviceIds, new DateTime(fromYear, 1, 1), new DateTime(toYear + 1, 1, 1), d => d.Year);
        }

        private static Dictionary<int, double> sum(List<int> deviceIds, DateTime begin, DateTime end, Func<DateTime, int> key)
        {
            Dictionary<int, double> result = new Dictionary<int, double>();
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(conn))
            {
                conn.Open();
                command.CommandText = "select dtime, energy from tbEnergy where deviceId in (" + idParameters(command, deviceIds)
                    + ") and dtime >= @begin and dtime < @end;";
                command.Parameters.AddWithValue("@begin", begin);
                command.Parameters.AddWithValue("@end", end);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int k = key(reader.GetDateTime(0));
                        double value;
                        // A missing key leaves value at 0, so the first row starts the sum.
                        // Example: two devices with 12.5 and 7.5 on day 3 give {3: 20}.
                        result.TryGetValue(k, out value);
                        result[k] = value + Convert.ToDouble(reader[1]);
                    }
                }
            }
            return result;
        }
    }
}
