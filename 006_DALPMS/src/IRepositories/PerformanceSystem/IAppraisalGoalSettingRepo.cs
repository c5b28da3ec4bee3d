/*
 * Contract for appraisal goal settings: queryable listing and search, CRUD, a usage check, sent
 * and send-mail flags, and lookups from goal detail codes.
 */
namespace DAL.PMS.IRepositories.PerformanceSystem;
public interface IAppraisalGoalSettingRepo<AppraisalGoalSetting> : IDisposable
{
    IQueryable<AppraisalGoalSetting> GetAllQueryable();
    void Add(AppraisalGoalSetting entity);
    void Edit(AppraisalGoalSetting entity);
    void UpdateAppraisalGoalSettingAudit(int appraisalSettingCode, int modifiedBy, DateTime modificationDate);
    /// <summary>
    /// Takes no criteria; callers compose filters on the returned IQueryable before it runs.
    /// </summary>
    IQueryable<AppraisalGoalSetting> GetAllSearch();
    AppraisalGoalSetting GetById(int appraisalSettingGoalCode);
    AppraisalGoalSetting GetDetails(int appraisalSettingGoalCode);
    void Remove(AppraisalGoalSetting entity);
    /// <summary>
    /// Returns only whether the setting is used, not the goals that use it.
    /// </summary>
    bool CheckAppraisalSettingUsedInGoal(int appraisalSettingCode);
    void UpdateAppraisalGoalSettingIsSent(int appraisalSettingCode);
    void UpdateAppraisalGoalSettingIsSendMail(int appraisalSettingCode);
    public int GetAppraisalSettingGoalCodeByDetaileCode(int appraisalSettingGoalDetailCode);
    public int GetAppSettingEvaluationCodeByGoalDetailCode(int appraisalSettingGoalDetailCode);
}
