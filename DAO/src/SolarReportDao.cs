using System;
using System.Collections.Generic;
using System.Linq;

namespace DAO
{
    /// <summary>
    /// Energy sums for the station report, built on EnergyDao and DataDao (kWh).
    /// </summary>
    public class SolarReportDao : DAO
    {
        public static double getEnergySumOfYear(List<int> deviceIds, int year)
        {
            // This sums only the months that have rows; no rows gives 0.
            return EnergyDao.getYearlyEnergy(deviceIds, year).Values.Sum();
        }

        public static double getEnergySumOfMonth(List<int> deviceIds, int year, int month)
        {
            return EnergyDao.getMonthlyEnergy(deviceIds, year, month).Values.Sum();
        }

        /// <summary>
        /// 日 → 该日各设备发电量之和
        /// </summary>
        public static Dictionary<int, double> getEnergySumDayOfMonth(List<int> deviceIds, int year, int month)
        {
            return EnergyDao.getMonthlyEnergy(deviceIds, year, month);
        }

        /// <summary>
        /// 设备 id → 该设备当月发电量
        /// </summary>
        public static Dictionary<int, double> getInvertorMonthEnergySumList(List<int> deviceIds, int year, int month)
        {
            Dictionary<int, double> result = new Dictionary<int, double>();
            // This runs one query per device. A device with no rows gets 0, and a repeated id
            // keeps a single entry.
            foreach (int id in deviceIds)
                result[id] = getEnergySumOfMonth(new List<int> { id }, year, month);
            return result;
        }

        /// <summary>
        /// 设备最后记录的累计发电量
        /// </summary>
        public static double getDeviceTotalEnergy(int deviceId, String column, int unitFactor)
        {
            // The value is divided by 1000 after unitFactor is applied: stored 52340 with
            // unitFactor 1 gives 52.34.
            return DataDao.getDeviceSignalValue(deviceId, column, unitFactor, 1000);
        }

        /// <summary>
        /// 日 → 该设备当日发电量
        /// </summary>
        public static Dictionary<int, double> getInvertorDayOfMonthEnergyList(int deviceId, int year, int month)
        {
            return EnergyDao.getMonthlyEnergy(new List<int> { deviceId }, year, month);
        }
    }
}
