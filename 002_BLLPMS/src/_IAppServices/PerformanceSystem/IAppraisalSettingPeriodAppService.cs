/*
 * Declares the contract for the periods of an appraisal setting. It covers lookups by id, the
 * setting details needed before saving a period, grid and list views per setting, and add, edit
 * and remove. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.SendEmailSetting;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IAppraisalSettingPeriodAppService : ILogData
    {
        AppraisalSettingPeriodByIdDto GetById(int id);
        /// <summary>
        /// Returns the same DTO type as GetById.
        /// </summary>
        AppraisalSettingPeriodByIdDto GetDetailById(int id);
        List<AppraisalSettingDetailsForSavePeriodDto> GetAppraisalSettingDetailsForSavePeriod(int appraisalSettingCode);
        IList<AppraisalSettingPeriodGridDto> GetAppraisalSettingPeriodGrid(int appraisalSettingCode);
        void Add(AppraisalSettingPeriodAddDto model);
        void Edit(AppraisalSettingPeriodEditDto model);
        int Remove(int id);
        /// <summary>
        /// Returns a list DTO, where the grid method above returns a grid DTO for the same setting
        /// code.
        /// </summary>
        IList<AppraisalSettingPeriodListDto> GetAppraisalSettingPeriodList(int appraisalSettingCode);
    }
}
