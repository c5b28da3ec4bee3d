/*
 * Open or closed question kinds numbered from 1, so a default 0 matches neither.
 */
namespace SharedKernel.Recruitment
{
    public enum QuesationKindEnum
    {
        OpenQuestion = 1,
        ClosedQuestion = 2
    }
}
