/*
 * Declares the contract for measure tools: CRUD, paged search, and the list of measure tool types.
 * It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IMeasureToolAppService : ILogData
    {
        MeasureToolByIdDto GetById(int id);
        IList<MeasureToolListDto> GetAll();
        PagingResult<MeasureToolGridDto> GetAllSearch(PerformanceCommonSearchDto search);
        void Add(MeasureToolDto model);
        void Edit(MeasureToolDto model);
        int Remove(int id);
        /// <summary>
        /// Supplies the type list that measure tool forms can choose from.
        /// </summary>
        IList<MeasureToolTypeDto> GetMeasureToolTypeList();
    }
}
