using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.PMS.IRepositories.PerformanceSystem;

/// <summary>
/// Evaluation-side reads and survey answer storage for the performance system. It does not extend a
/// generic base.
/// </summary>
public interface IAppEmployeeEvaluationRepo : IDisposable
{

    /// <summary>
    /// this function for get all Employee evaluation with user type
    /// </summary>
    /// <param name="employeeCode"> this code for current employee</param>
    /// <param name="appraisalSettingCode"> this for the current setting</param>
    /// <param name="LanguageId"> current language</param>
    /// <param name="employeeId"> current employee </param>
    /// <returns> Employee evaluation with user type per employee</returns>
    List<EmployeeEvaluationModel> GetAllEmployeeEvaluation(int employeeCode,int appraisalSettingCode,Languages LanguageId,int? employeeId);
    /// <summary>
    /// Takes the int value of the user type. Values are listed in UserTypeEnum.
    /// </summary>
    public List<int> GetListEmployeeForUserType(List<int> subEmployees, int employeeId, int userType);

    /// <summary>
    /// Returns the period details of a setting that apply to the given date.
    /// </summary>
    public List<AppraisalSettingPeriodDetail>
        GetlistAppraisalSettingPeriodDetail(int appraisalSettingCode, DateTime date);

    /// <summary>
    /// Looks up the details by setting code and period code instead of by date.
    /// </summary>
    public List<AppraisalSettingPeriodDetail> GetAppraisalSettingPeriodDetail(int appraisalSettingCode,
        int appraisalSettingPeriodCode);

    /// <summary>
    /// Uses the security user and the setting detail to narrow the candidate subordinate list.
    /// </summary>
    public List<int> GetlistEmployeesCodeFromHierarchies(SecurityUser securityUser,
        int appraisalSettingDetailCode, List<int> subEmployees);

    /// <summary>
    /// Returns null when there is no manager for the given user type.
    /// </summary>
    public int? GetEmployeeMangerCode(int employeeId,int userType);

    /// <summary>
    /// Same date-based lookup as GetlistAppraisalSettingPeriodDetail, but keyed by the setting
    /// detail code.
    /// </summary>
    public List<AppraisalSettingPeriodDetail> GetlistAppraisalSettingDetailPeriod(int appraisalSettingDetailCode, DateTime date);


    /// <summary>
    /// The evaluation type and the category type are bytes, so each ranges from 0 to 255.
    /// </summary>
    public List<DAL.PMS.Entities.EmployeeEvaluationSurveyAnswer> GetLstEmployeeEvaluationSurveyAnswer(int subEvaluationCode, int employeeCode, byte evaluationType, byte competencyCategoryType);

    /// <summary>
    /// Returns a deferred query of the questions for one detail and one competency category type.
    /// </summary>
    public IQueryable<DAL.PMS.Entities.AppraisalSettingDetailQuestion>
        GetLstAppraisalSettingDetailQuestion(int appraisalSettingDetailCode, byte competencyCategoryType);
    /// <summary>
    /// Saves a single answer entity despite the plural parameter name.
    /// </summary>
    public void SaveEmployeeEvaluationSurveyAnswer(DAL.PMS.Entities.EmployeeEvaluationSurveyAnswer entities);

    /// <summary>
    /// Returns true when a survey answer exists for the detail and category type.
    /// </summary>
    public bool HasSurveyAnswerForEmployeeEvaluation(int appraisalSettingDetailCode, byte competencyCategoryType);
}
