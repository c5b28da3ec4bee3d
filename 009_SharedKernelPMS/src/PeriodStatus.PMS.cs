/*
 * Period states numbered from 0, so default PeriodStatus is StartEvaluation.
 */
namespace SharedKernel.PMS;

public enum PeriodStatus
{
    StartEvaluation = 0,
    PendingForIncentive = 1,
    FinishedIncentive = 2,
    Finished= 3
}
