/*
 * Declares the contract for type settings under one competency setting: load by setting code and
 * save a batch. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencyTypeSettingAppService : ILogData
    {
        CompetencyTypeSettingByIdMasterDto GetById(int appraisalCompetencySettingCode);
        void Save(List<CompetencyTypeSettingDto> modelList);
    }
}
