/*
 * Declares evaluation items and their attachments. Items are fetched by a list of employee
 * evaluation category codes plus an employee code. The comment, course and promotion-status reads
 * also take the evaluating employee's code. Each save method takes its own DTO and returns an int;
 * SaveCourse receives the course codes as a separate list.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IEmployeeEvaluationItemAppService : ILogData
{
    EmployeeEvaluationItemDto GetById(int id);
    IList<EmployeeEvaluationItemDto> GetAll();
    int Save(EmployeeEvaluationItemDto model);
    int Remove(int id);
    List<EmployeeEvaluationItemDto> GetEmployeeEvaluationItem(List<int> employeeEvaluationCategoryCode, int employeeCode);
    /// <summary>
    /// Shares its type, current employee, category list and period arguments with
    /// CheckEmployeeEvaluatedCurrentEmployee below, which adds one employeeId and returns a bool
    /// instead of a list.
    /// </summary>
    List<int> GetEmployeeIdzWhoEvaluatedYou(int evaluationTypeCode, int currentEmployeeCode, List<int> appraisalCategoryCodes, 
                                            int evaluationPeriodCode);
    bool CheckEmployeeEvaluatedCurrentEmployee(int evaluationTypeCode, int currentEmployeeCode, List<int> appraisalCategoryCodes,
                                               int evaluationPeriodCode, int employeeId);
    int SaveComment(EvaluationItemCommentDto commentModel);
    int SavePromotionStatus(EvaluationItemPromotionStatusDto promotionStatusModel);
    int UpdateComment(EvaluationItemCommentDto model);
    EvaluationItemCommentDto GetEmployeeEvaluationComment(List<int> employeeEvaluationCategoryCode, int employeeId, int evaluatedByEmpCode);
    EvaluationItemCommentDto GetEvaluationCommentByCode(int evaluationItemCommentCode);
    /// <summary>
    /// The course codes travel in their own list beside the course DTO rather than inside it.
    /// </summary>
    int SaveCourse(EvaluationItemCourseDto courseModel, List<int> courseList);
    List<int> GetEmployeeEvaluationCourses(List<int> employeeEvaluationCategoryCode, int employeeId, int evaluatedByEmpCode);
    /// <summary>
    /// Returns int?, so callers must handle a null result.
    /// </summary>
    int? GetEmployeeEvaluationPromotionStatus(List<int> employeeEvaluationCategoryCode, int employeeId, int evaluatedByEmpCode);
    /// <summary>
    /// srchEmployeeId is nullable here but a plain int in GetEmployeeShowCommentLst, which also
    /// takes no department code.
    /// </summary>
    List<EvaluationItemCommentDto> GetEmployeeEvaluationCommentLst(List<int> employeeEvaluationCategoryCodes, int? srchEmployeeId, string departmentCode);
    List<EvaluationItemCommentDto> GetEmployeeShowCommentLst(List<int> employeeEvaluationCategoryCodes, int srchEmployeeId);
}
