/*
 * Two requirement source kinds numbered from 1, so zero matches no member.
 */
namespace SharedKernel.Training
{
    public enum SourceTypeEnum
    {

        PositionRequirement = 1,
        RequestRequirement = 2,
    }
}
