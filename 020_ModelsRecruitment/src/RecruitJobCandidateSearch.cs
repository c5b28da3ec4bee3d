/*
 * Adds nothing to QuickSearchDto and gives candidate searches a type of their own.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class RecruitJobCandidateSearch : QuickSearchDto
    {
    }
}
