/*
 * Declares the contract for competency settings within an appraisal setting. It covers grid
 * search, load by setting detail, batch save, remove and submit. It also provides lookup lists for
 * attendance rule types and user types. It inherits ILogData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencySettingAppService : ILogData
    {
        List<CompetencySettingGridDto> GetAllSearch(int appraisalSettingCode, int actionBy);
        CompetencySettingByIdMasterDto GetById(int appraisalSettingDetailCode);
        /// <summary>
        /// Saves a whole list in one call.
        /// </summary>
        void Save(List<CompetencySettingDto> modelList);
        void Remove(int appraisalCompetencySettingCode);
        List<LookupDto> GetAttendanceRulesTypes();
        /// <summary>
        /// Submit records the action date and user passed in by the caller.
        /// </summary>
        void SubmitSubCompetencySetting(int appraisalSettingDetailCode, DateTime actionDate, int actionBy);
        List<LookupDto> GetCompetencySettingUserType();
    }
}
