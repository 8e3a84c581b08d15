/*
 * Three statistic scopes, sum, yearly and monthly; the zero default is SUM.
 */
namespace QualeRo.Menu { 

    internal enum STATISTIC_TYPE {
        SUM,
        YEARLY,
        MONTHLY
    }
}
