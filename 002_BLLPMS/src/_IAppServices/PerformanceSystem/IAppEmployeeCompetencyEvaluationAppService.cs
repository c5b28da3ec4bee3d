/*
 * Declares competency evaluation for performance appraisals and inherits both ILogData and
 * ISendMailData. It covers evaluating an employee and self-evaluation. Each has a master fetch by
 * appraisal setting detail, period and category type, and a detail list by competency setting
 * code. It also saves evaluations and reads and saves survey answers.
 */
using Models.PMS.PerformanceSystem;
using Models.PMS.PerformanceSystem.QuestionTemplate;
using SharedKernel.BLL;
using SharedKernel.Global.SendEmailSetting;

namespace BLL.PMS._IAppServices.PerformanceSystem;

public interface IAppEmployeeCompetencyEvaluationAppService : ILogData, ISendMailData
{
    CompetencyEvaluationMasterDto GetEmployeeCompetencyTypeEvaluation(int appraisalSettingDetailCode, int periodCode,
        int employeeCode, int userCode, int competencyCategoryType);

    List<CompetencyEvaluationDto> GetEmployeeCompetencyEvaluation(int competencySettingCode, int employeeCode,
        int userCode, int periodCode);

    /// <summary>
    /// Returns void and receives both the acting user and the timestamp from the caller.
    /// </summary>
    void SaveEmployeeCompetencyEvaluation(CompetencyEvaluationMasterSaveDto competencyEvaluation, int actionBy,
        DateTime dateTime);
 
    /// <summary>
    /// Takes a DateTime where the matching employee evaluation method takes an employeeCode.
    /// </summary>
    CompetencyEvaluationMasterDto GetCompetencyTypeSelfEvaluation(int appraisalSettingDetailCode, int periodCode,
        DateTime date,
        int userCode, int competencyCategoryType);

    List<CompetencyEvaluationDto> GetCompetencySelfEvaluation(int competencySettingCode, int userCode, int periodCode);

    /// <summary>
    /// Combines an employee, an appraisal setting detail, a sub-evaluation code, an evaluation type
    /// and a competency category type to select one survey.
    /// </summary>
    EmployeeAppraisalSurveyDto GetSurveyQuestionAnswer(int employeeCode, int appraisalSettingDetailCode,
        int subEvaluationCode, int evaluationType, int competencyCategoryType);

    /// <summary>
    /// Saves all answers in one call from a list and returns an int.
    /// </summary>
    int SaveEmployeeEvaluationSurveyAnswer(List<EmployeeEvaluationSurveyAnswerDto> questionLst);
}
