/*
 * Course plan states, in which the default value 0 is Pending.
 */
namespace SharedKernel.Training
{
    public enum CoursePlanStatus
    {
        Pending = 0,
        Published = 1,
        Closed = 2
       
    }
}
