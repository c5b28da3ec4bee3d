/*
 * Declares the contract for appraisal settings, the widest in this group. It covers paged search
 * and CRUD, and editing each detail's view and employee filter. It reads employee lists for a
 * setting, assigns a responsible user, lists sub-evaluations and sends mail. It also manages the
 * questions attached to each setting detail. It inherits ILogData and ISendMailData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.PMS;
using SharedKernel.Global.Dto;
using SharedKernel.Global;
using SharedKernel.Global.SendEmailSetting;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IAppraisalSettingAppService : ILogData, ISendMailData
    {
        AppraisalSettingByIdDto GetById(int id);
        AppraisalSettingForDetailDto GetDetails(int id);
        /// <summary>
        /// Returns a PagingResult, while several sibling services return plain lists from their
        /// searches.
        /// </summary>
        PagingResult<AppraisalSettingGridDto> GetAllSearch(PerformanceCommonSearchDto search);
        void Add(AppraisalSettingAddDto model);
        void Edit(AppraisalSettingEditDto model);
        int Remove(int id);
        List<AppraisalSettingListDto> GetAppraisalSettingList();
        void UpdateSettingDetailView(AppraisalSettingViewEditDto model);
        /// <summary>
        /// The filter is passed as a raw string for a single setting detail.
        /// </summary>
        void UpdateSettingDetailEmployeeFilter(int appraisalSettingDetailCode, string employeeFilter);
        List<AppraisalSettingEmployeeFilterDto> GetAppraisalSettingEmployeeFilter(int appraisalSettingCode);

        /// <summary>
        /// Returns the same DTO type as GetAppraisalSettingEmployeeFilter for the same setting
        /// code.
        /// </summary>
        List<AppraisalSettingEmployeeFilterDto> GetAppSettingEmployeeOutFilter(int appraisalSettingCode);
        void SaveAppraisalSettingEmployee(List<AppraisalSettingEmployeeDto> appraisalSettingEmployees);
        /// <summary>
        /// Audit values arrive in a separate CreateModifyDto, not inside the responsible DTO.
        /// </summary>
        void SaveAppraisalSettingUserResponsible(AppraisalSettingUserResponsibleDto appSettingUserResponsible, CreateModifyDto audit);
        AppraisalSettingUserResponsibleDto GetAppraisalSettingUserResponsible(int appraisalSettingCode);
        IList<SubEvaluationListDto> GetAppraisalSettingSubEvaluationList(int appraisalSettingCode);
        void SendMail(int appraisalSettingCode, int actionBy);
        PagingResult<AppraisalSettingDetailQuestionGridDto> GetAllAppraisalSettingDetailQuestionsSearch(AppraisalSettingDetailQuestionSearch search);
        /// <summary>
        /// questionTypeCode is nullable and may be left out.
        /// </summary>
        IEnumerable<AppraisalSettingDetailQuestionGridDto> GetQuestionTemplateForAppraisalSettingDetail(int? questionTypeCode, int appraisalSettingDetailCode);
        /// <summary>
        /// Saves a whole batch of questions in one call and returns an int, as
        /// RemoveAppraisalSettingQuestion does.
        /// </summary>
        int SaveAppraisalSettingQuestion(List<AppraisalSettingDetailQuestionAddEditDto> models);
        int RemoveAppraisalSettingQuestion(int id);
    }
}
