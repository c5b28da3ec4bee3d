/*
 * Declares the contract for the interview stages of recruitment jobs, the stages of foreign
 * candidates within a job, and a list of users for recruitment. Only GetUsersForRecruitMent is
 * asynchronous and returns a Task.
 */
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace BLL.Recruitment._IAppServices
{
    public interface IRecruitJobStagesService : ILogData
    {
        List<ForeignerJobStagesDto> GetForeignerJobStagesSearch(int recruitJobCode, int foreignerUserCode);
        /// <summary>
        /// The acting user code and action date come from the caller together with the stages to
        /// update; an int is returned.
        /// </summary>
        int UpdateForeignerJobStages(List<ForeignerJobStagesDto> lstInterviewStages, int actionBy, DateTime actionDate);
        IList<RecruitJobStagesDto> GetRecruitJobStages(int recruitJobCode);
        List<ForeignerUserListDto> GetForeignerUserByRecruitJobCode(int? recruitJobCode);
        Task<List<SecurityUserDto>> GetUsersForRecruitMent();
    }
}
