/*
 * Declares the measure type service: single, full, paged quick-search and list reads, plus save
 * and remove. The full and paged reads use a grid DTO.
 */
using Models.PMS;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.PMS._IAppServices
{

    public interface IMeasureTypeAppService : ILogData
    {
        MeasureTypeDto GetById(int id);
        IList<MeasureTypeGridDto> GetAll();
        PagingResult<MeasureTypeGridDto> GetAllSearch(QuickSearchDto search);
        IList<MeasureTypeDto> GetList();

        int Save(MeasureTypeDto model, int id = 0);
        int Remove(int id);
    }
}
