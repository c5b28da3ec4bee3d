/*
 * Declares the contract for checking reference KPIs: a grid search, and a batch save that records
 * the acting user and time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICheckReferenceKPIAppService : ILogData
    {
        /// <summary>
        /// appraisalSettingCode is nullable, so the search can run without a setting.
        /// </summary>
        List<CheckReferenceKPIGridDto> GetAllSearch(int? appraisalSettingCode, int actionBy);

        void SaveCheckReferenceKPI(List<CheckReferenceKPIAddDto> referenceKPIAddList,
            int actionBy, DateTime dateTime);
    }
}
