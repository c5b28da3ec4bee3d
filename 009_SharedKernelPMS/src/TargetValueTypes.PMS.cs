/*
 * Value kinds; Date is 1, and Numeric implicitly follows as 2.
 */
namespace SharedKernel.PMS;

public enum TargetValueTypes
{
    Date = 1,
    Numeric,
}
