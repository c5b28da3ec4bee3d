/*
 * Declares create, read, update and remove members for required recruitment files. GetById, Save
 * and Remove return Tasks, while GetAll and the paged GetAllSearch are synchronous.
 */
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace BLL.Recruitment._IAppServices
{
    public interface IRecruitRequiredFilesService : ILogData
    {
        Task<RecruitRequiredFilesDto> GetById(int id);
        IList<RecruitRequiredFilesDto> GetAll();
        PagingResult<RecruitRequiredFilesDto> GetAllSearch(QuickSearchDto search);
        /// <summary>
        /// A caller that omits id passes 0.
        /// </summary>
        Task<int> Save(RecruitRequiredFilesDto model, int id = 0);
        Task<int> Remove(int id);
    }
}
