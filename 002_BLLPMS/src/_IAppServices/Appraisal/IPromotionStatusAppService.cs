/*
 * Declares paging, listing, lookup, removal and saving of promotion statuses; through ILogData
 * each implementer also carries a LogData property.
 */
using System.Collections.Generic;
using Models.PMS.Appraisal;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal
{
    public interface IPromotionStatusAppService : ILogData
    {
        /// <summary>
        /// A null search pages every status.
        /// </summary>
        PagingResult<PromotionStatusDto> GetAll(QuickSearchDto search);
        List<PromotionStatusDto> GetAllPromotionStatus();
        PromotionStatusDto GetById(int id);
        int Remove(int id);
        /// <summary>
        /// id 0, the default, means add; any other value means edit.
        /// </summary>
        int Save(PromotionStatusDto model, int id = 0);
    }
}
