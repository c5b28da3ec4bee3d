/*
 * Declares the contract for manager evaluation of competencies. It loads and saves the setup for a
 * competency type setting detail and manages manager users and their employees. It offers matching
 * employee-list and save operations at appraisal setting detail level. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencyManagerEvaluationAppService : ILogData
    {

        CompetencyManagerEvaluationDto GetById(int competencyTypeSettingDetailCode);
        void Save(CompetencyManagerEvaluationAddDto model);
        void RemoveCompetencyManagerUser(int competencyManagerUserCode);
        /// <summary>
        /// competencyManagerUserCode is nullable here and in
        /// GetAppraisalSettingManagerUserEmployees.
        /// </summary>
        List<CompetencyManagerUserEmployeeListDto> GetCompetencyManagerUserEmployees(int competencyTypeSettingDetailCode, int? competencyManagerUserCode);
        List<CompetencyManagerUserListDto> GetListCompetencyManagerUsers(int competencyTypeSettingDetailCode);
        List<CompetencyManagerUserEmployeeListDto> GetAppraisalSettingManagerUserEmployees(int appraisalSettingDetailCode, int? competencyManagerUserCode);
        void SaveAppraisalSettingManagerEvaluation(AppraisalSettingManagerEvaluationModel model);
        /// <summary>
        /// Takes the same model type as Save.
        /// </summary>
        void SaveAll(CompetencyManagerEvaluationAddDto model);
    }
}
