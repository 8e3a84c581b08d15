/*
 * Turns an energy amount into display strings for money saved and CO2 and SO2 reduced, using the
 * price and emission factors held in Preference. Daily and total methods use the same formulas.
 * Emission results are divided by 1000 and shown with two decimals and a t suffix, while
 * getTotalReduceCO2ForKg returns the undivided product as a number.
 */
using Model;
using QualeRo.Preference;

namespace QualeRo.Util
{
    public class SolarReduce
    {
        #region 当日
        public static string getDailySaved(double dailyEnergy)
        {
            // The currency unit string comes first, then the product with two decimals.
            double res = dailyEnergy * QualeRo.Preference.Preference.Price;
            return string.Format("{0}{1:F2}", R.iString.common_unit, res);
        }

        public static string getDailyReduceCO2(double dailyEnergy)
        {
            // Example: with 500 energy and a factor of 0.8 the result is 0.4, shown as 0.40 t.
            double res = dailyEnergy * QualeRo.Preference.Preference.FactorCO2 / 1000;
            return string.Format("{0:F2} {1}", res, "t");
        }

        public static string getDailyReduceSO2(double dailyEnergy)
        {
            double res = dailyEnergy * QualeRo.Preference.Preference.FactorSO2 / 1000;
            return string.Format("{0:F2} {1}", res, "t");
        }

        #endregion

        #region 累计
        public static string getTotalSaved(double totalEnergy)
        {
            double res = totalEnergy * QualeRo.Preference.Preference.Price;
            return string.Format("{0}{1:F2}", R.iString.common_unit, res);
        }

        public static string getTotalReduceCO2(double totalEnergy)
        {
            double res = totalEnergy * QualeRo.Preference.Preference.FactorCO2 / 1000;
            return string.Format("{0:F2} {1}", res, "t");
        }

        public static double getTotalReduceCO2ForKg(double totalEnergy)
        {
            return totalEnergy * QualeRo.Preference.Preference.FactorCO2;
        }
        public static string getTotalReduceSO2(double totalEnergy)
        {
            double res = totalEnergy * QualeRo.Preference.Preference.FactorSO2 / 1000;
            return string.Format("{0:F2} {1}", res, "t");
        }
        #endregion
    }
}
