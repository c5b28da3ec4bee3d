/*
 * Sets out the contract for appraisal settings and for the questions attached to their details.
 * Reads come back either as deferred IQueryable sources or as materialized lists. Writes cover
 * single settings, ranges of question entities, and an audit update that takes the modifier and
 * date as plain values. The employee filter methods take a filter string or a list of codes, plus
 * a Languages value, and return EmployeeFilterModel rows.
 */
using DAL.PMS.Entities;
using DAL.PMS.Model;
using SharedKernel.Global;
using SharedKernel.PMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of AppraisalSetting Pattern
    /// </summary>
    public interface IAppraisalSettingRepo<AppraisalSetting> : IDisposable
    {
        IQueryable<AppraisalSetting> GetAllQueryable();
        void Add(AppraisalSetting entity);
        void Edit(AppraisalSetting entity);
        /// <summary>
        /// Takes the audit fields as arguments, so the caller supplies the modifying user and the
        /// timestamp instead of passing an entity.
        /// </summary>
        void UpdateAppraisalSettingAudit(int appraisalSettingCode, int modifiedBy, DateTime modificationDate);
        IQueryable<AppraisalSetting> GetAllSearch();
        AppraisalSetting GetById(int appraisalSettingCode);
        AppraisalSetting GetByIdWithoutRelation(int appraisalSettingCode);
        AppraisalSetting GetDetails(int appraisalSettingCode);
        void Remove(AppraisalSetting entity);
        List<EmployeeFilterModel> GetAppraisalSettingEmployeeFilter(string employeeFilter, Languages LanguageId);
        List<EmployeeFilterModel> GetAppraisalSettingEmployeeInfo(List<int> employeeCodeList, Languages LanguageId);
        List<int> GetListEmployeeFilterCode(string employeeFilter);
        List<EmployeeFilterModel> GetListEmployeeOutFilter(List<int> listEmployeeInFilter, Languages LanguageId);
        int GetAppraisalSettingEvaluationCode(int appraisalSettingCode);
        void UpdateAppraisalSettingUserResponsible(AppraisalSetting entity);
        IQueryable<Entities.AppraisalSettingDetailQuestion> GetAllAppraisalSettingDetailQuestionsSearch(AppraisalSettingDetailQuestionSearch search);
        /// <summary>
        /// questionTypeCode is nullable, so a caller may pass null for the question type.
        /// </summary>
        IEnumerable<QuestionTemplate> GetQuestionTemplateForAppraisalSettingDetail(int? questionTypeCode, int AppraisalSettingDetailDetailCode);
        void AddRange(IEnumerable<Entities.AppraisalSettingDetailQuestion> entities);
        Entities.AppraisalSettingDetailQuestion GetAppraisalSettingDetailQuestionById(int AppraisalSettingDetailQuestionCode);
        void RemoveAppraisalSettingDetailQuestion(int id);
        void RemoveRange(List<Entities.AppraisalSettingDetailQuestion> entities);
        /// <summary>
        /// Takes no argument, unlike GetAppraisalSettingQuestionsForPMS, which is scoped to one
        /// setting detail code.
        /// </summary>
        List<QuestionTemplate> GetQuestionTemplateDefaultForPMS();
        List<QuestionTemplate> GetAppraisalSettingQuestionsForPMS(int appraisalSettingDetailCode);

    }
}
