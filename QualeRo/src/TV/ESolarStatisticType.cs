/*
 * The same three scopes as STATISTIC_TYPE, with SUM as the zero default.
 */
namespace QualeRo.TV {

    internal enum ESolarStatisticType {
        SUM,
        YEARLY,
        MONTHLY
    }
}
