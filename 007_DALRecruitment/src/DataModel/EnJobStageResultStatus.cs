/*
 * Outcome codes for a job stage result. They are numbered from 1, so the default 0 names neither
 * outcome.
 */
namespace DataModel
{
    public enum EnJobStageResultStatus
    {
        Accepted = 1,
        Failure = 2
    }
}
