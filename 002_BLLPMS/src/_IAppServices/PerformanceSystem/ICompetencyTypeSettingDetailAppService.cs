/*
 * Declares the contract for the detail rows of a competency type setting: load, batch save, and a
 * separate batch save for manager evaluation detail rows. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencyTypeSettingDetailAppService : ILogData
    {
        CompetencyTypeSettingDetailByIdMasterDto GetById(int appraisalCompetencyTypeSettingCode);
        void Save(List<CompetencyTypeSettingDetailDto> modelList);
        void SaveCompetencyManagerEvaluationSettingDetail(List<CompetencyTypeSettingManagerDetailDto> modelList);
    }
}
