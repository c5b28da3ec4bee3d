/*
 * Declares the contract for approving department objectives. It searches objectives, loads the
 * rows of one objective, approves one detail or a batch, and saves goal weights. Every write
 * method takes a CreationDto for audit values. It inherits ILogData and ISendMailData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IApproveAppraisalObjectiveAppService : ILogData, ISendMailData
    {
        List<ApproveAppraisalObjectiveGridDto> GetAllSearch(PerformanceCommonSearchDto search, int actionBy);
        /// <summary>
        /// Returns a list of rows for one objective code rather than a single record.
        /// </summary>
        List<ApproveAppraisalObjectiveGetDto> GetById(int appraisalGoalObjectiveCode);
        void ApproveAppraisalObjectiveDetail(ApproveAppraisalObjectiveDetailDto approveObjectiveDetail, CreationDto audit);
        void ApproveAppraisalObjectiveDetailList(List<ApproveAppraisalObjectiveDetailDto> approveObjectiveDetailList, CreationDto audit);
        void SaveWeightForGoal(List<ApproveAppraisalObjectiveSaveWeightDto> approveObjectiveDetailList, CreationDto audit);
    }
}
