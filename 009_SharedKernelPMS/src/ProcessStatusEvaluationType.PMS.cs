/*
 * PMS evaluation progress: Done = 1, NotYet = 2; default value 0 names neither.
 */
namespace SharedKernel.PMS;
public enum ProcessStatusEvaluationType
{
    Done = 1,
    NotYet = 2
}
