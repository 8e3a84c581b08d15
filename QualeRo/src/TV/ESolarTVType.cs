/*
 * Five ESolarTVType kinds; the zero default is BASE, the first one declared.
 */
namespace QualeRo.TV {
    internal enum ESolarTVType {

        BASE,
        LINE_POWER,
        BAR_ENERGY_SUM,
        BAR_ENERGY_YEAR,
        BAR_ENERGY_MONTH
    }
}
