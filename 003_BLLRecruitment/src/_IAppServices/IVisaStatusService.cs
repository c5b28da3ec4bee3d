/*
 * Declares the usual lookup, full list, paged quick search, save and remove members for visa
 * statuses, all synchronous; Save's id is 0 when omitted.
 */
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace BLL.Recruitment._IAppServices
{
    public interface IVisaStatusService : ILogData
    {
        VisaStatusDto GetById(int id);
        IList<VisaStatusDto> GetAll();
        PagingResult<VisaStatusDto> GetAllSearch(QuickSearchDto search);
        int Save(VisaStatusDto model, int id = 0);
        int Remove(int id);
    }
}
