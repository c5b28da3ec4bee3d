/*
 * January is 1 and each later month follows by one, so (Months)date.Month maps DateTime months
 * directly.
 */
namespace SharedKernel.Global {
    public enum Months {
        January = 1,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December
    }
}
