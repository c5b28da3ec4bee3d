/*
 * Declares the contract for department goal objectives under an appraisal goal detail. It covers
 * get, detail, search, add, edit and remove, plus per-detail KPI lists. Forwarding methods save a
 * forward, save its status, and read or change the forward user. It inherits ILogData and
 * ISendMailData and exposes SendMail by objective code.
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
    public interface IAppraisalGoalObjectiveAppService : ILogData, ISendMailData
    {
        AppraisalGoalObjectiveByIdDto GetById(int id);
        AppraisalGoalObjectiveForDetailDto GetDetails(int id);
        List<AppraisalGoalObjectiveGridDto> GetAllSearch(PerformanceCommonSearchDto search, int actionBy);
        void Add(AppraisalGoalObjectiveAddDto model);
        void Edit(AppraisalGoalObjectiveEditDto model);
        /// <summary>
        /// Unlike Remove on most sibling services, this one also takes actionBy; it still returns
        /// an int.
        /// </summary>
        int Remove(int id, int actionBy);
        void SendMail(int appraisalGoalObjectiveCode, int actionBy);
        AppraisalGoalObjectiveAddDataDto GetDataForAdd(int appraisalGoalDetailCode, string departmentCode);
        void SaveAppraisalGoalObjectiveKPI(List<AppraisalGoalObjectiveKPIDto> appraisalGoalObjectiveKPIs, int modifiedBy, DateTime modificationDate);
        List<AppraisalGoalObjectiveKPIDto> GetAppraisalGoalObjectiveKPI(int appraisalGoalObjectiveDetailCode);
        void SaveForwardGoalObjective(AppraisalGoalObjectiveForwardDto model, int actionBy);
        void SaveForwardStatus(int appraisalGoalObjectiveCode, int actionBy);

        void UpdateForwardUser(int appraisalGoalObjectiveCode, int forwardToUserId, int actionBy);
        /// <summary>
        /// The return is nullable, so an objective can have no forward user.
        /// </summary>
        int? GetForwardUserId(int appraisalGoalObjectiveCode);
    }
}
