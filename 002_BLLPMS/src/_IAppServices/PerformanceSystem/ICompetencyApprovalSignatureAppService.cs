/*
 * Declares the contract for signing competency approvals. It covers search, the competency type
 * for one signature, listing competencies with their elements, and saving a signature. It inherits
 * ILogData and ISendMailData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.SendEmailSetting;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencyApprovalSignatureAppService : ILogData, ISendMailData
    {
        List<CompetencyApprovalGridDto> GetAllSearch(CompetencyApprovalSearchDto search);

        CompetencyTypeEvaluationMasterDto GetCompetencyType(int competencyApprovalSignCode);

        /// <summary>
        /// Needs both the approval code and the competency setting code.
        /// </summary>
        List<CompetencyEvaluationDetailDto> GetCompetenciesWithEmlement(int competencyApprovalCode,
            int competencySettingCode);

        /// <summary>
        /// The date and acting user are passed apart from the save DTO.
        /// </summary>
        void SaveSignature(CompetencyApprovalSaveDto saveDto, DateTime date, int actionBy);
    }
}
