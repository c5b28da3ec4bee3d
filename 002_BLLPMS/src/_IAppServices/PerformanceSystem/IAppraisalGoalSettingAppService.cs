/*
 * Declares the contract for appraisal goal settings and the parties responsible for them. It
 * covers settings CRUD and search, and saving, deleting and listing responsibles per setting
 * detail. It also sends a setting to department managers with mail. Responsible operations take
 * modifiedBy and modificationDate as separate arguments, not inside a DTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IAppraisalGoalSettingAppService : ILogData, ISendMailData
    {
        AppraisalGoalSettingByIdDto GetById(int id);
        AppraisalGoalSettingForDetailDto GetDetails(int id);
        List<AppraisalGoalSettingGridDto> GetAllSearch(PerformanceCommonSearchDto search, int actionBy);

        void Add(AppraisalGoalSettingAddDto model);
        void Edit(AppraisalGoalSettingEditDto model);
        int Remove(int id);
        void SaveAppraisalGoalSettingResponsible(AppraisalGoalSettingResponsibleDto responsibleDto, int modifiedBy, DateTime modificationDate);
        void DeleteAppraisalGoalSettingResponsible(int responsibleCode, int modifiedBy, DateTime modificationDate);
        List<AppraisalGoalSettingResponsibleDto> GetAppraisalGoalSettingDetailResponsible(int appraisalGoalSettingDetailCode);
        /// <summary>
        /// Takes the same two arguments as SendMail below, which is exposed on its own as well.
        /// </summary>
        void SendToDepartmentManagersAndSendMail(int appraisalGoalSettingCode, int actionBy);
        void SendMail(int appraisalGoalSettingCode, int actionBy);
        /// <summary>
        /// Takes the caller's id alongside the goal setting detail code.
        /// </summary>
        List<DepartmentDto> GetDepartmentsByGoalSettingDetailCode(int appraisalGoalSettingDetailCode, int actionBy);
    }
}
