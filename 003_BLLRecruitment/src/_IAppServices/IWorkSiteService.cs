/*
 * Declares lookup, list, paged search, save and remove members for work sites. The paged search
 * returns WorkSiteGraidDto rather than WorkSiteDto, and GetWorkSiteList sits alongside GetAll with
 * the same return type.
 */
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace BLL.Recruitment._IAppServices
{
    public interface IWorkSiteService : ILogData
    {
        WorkSiteDto GetById(int id);
        IList<WorkSiteDto> GetAll();
        PagingResult<WorkSiteGraidDto> GetAllSearch(QuickSearchDto search);
        int Save(WorkSiteDto model, int id = 0);
        int Remove(int id);
        IList<WorkSiteDto> GetWorkSiteList();
    }
}
