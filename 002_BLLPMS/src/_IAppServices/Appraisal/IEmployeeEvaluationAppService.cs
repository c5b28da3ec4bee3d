/*
 * Declares the central employee evaluation contract. Many of its queries are scoped by an
 * evaluation type code plus an evaluation period code. Several come as overloads that take either
 * one appraisal category code or a list of them. Besides single and batch CRUD, it answers who
 * evaluated whom and resolves an employee's department and section codes. It also returns category
 * codes and status lists, and checks whether a type or period is already in use.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IEmployeeEvaluationAppService : ILogData
{
    EmployeeEvaluationDto GetById(int id);
    /// <summary>
    /// Takes a list of nullable ints, so the list may contain null entries.
    /// </summary>
    List<EmployeeEvaluationDto> GetByIdz(List<int?> idz);
    IList<EmployeeEvaluationDto> GetAll();
    int Save(EmployeeEvaluationDto model);
    int Remove(int id);
    int RemoveRange(List<int> idz);
    /// <summary>
    /// Overload pair: this one narrows the result by a list of appraisal category codes, while the
    /// next takes only type and period.
    /// </summary>
    List<int> GetEmployeeIdzByEvaluationType(int evaluationTypeCode, int evaluationPeriodCode, List<int> appraisalCategoryCodes);
    List<int> GetEmployeeIdzByEvaluationType(int evaluationTypeCode, int evaluationPeriodCode);
    List<string> GetDepartmentIdzByEvaluationType(int evaluationTypeCode, int evaluationPeriodCode);
    List<int> GetWhoEvaluateEmployee(int evaluationTypeCode, int evaluationPeriodCode, int employeeCode);
    int GetAppraisalCategoryCode(int employeeEvaluationCategoryCode);
    /// <summary>
    /// Shares its name with the overload further down, which takes an evaluation code and an
    /// employee code and returns category models instead of int codes.
    /// </summary>
    List<int> GetemployeeEvaluationCategory(PositionsAppraisalElementSrch srch);
    List<int> GetAllemployeeEvaluationCategories(PositionsAppraisalElementSrch srch);
    List<int> GetEmployeeEvaluationCategoryList(int evaluationTypeCode, int evaluationPeriodCode, int employeeId, List<int> appraisalCategoryCodes);
    EmployeeEvaluationDto GetEmployeeEvaluation(PositionsAppraisalElementSrch srch);
    /// <summary>
    /// The nullable filters (blockEvaluateStatus, evaluateStatus, locationCode) let callers pass
    /// null next to the required pending flag, type, period, department code string and employee
    /// code list.
    /// </summary>
    IList<EmployeeEvaluationDto> GetEmployeeEvaluationStatusLst(bool isPending, int evaluationTypeCode, int evaluationPeriodCode, 
                                                            string departmentCodes, List<int> employeeCodes, int? blockEvaluateStatus, 
                                                            int? evaluateStatus, byte? locationCode);
    int UpdateEmployeeEvaluationStatus(EmployeeEvaluationDto model, bool calcByWeightElement);
    bool EmployeeIsHaveEvaluation(List<int> lstEmployeeEvaluation);
    List<EmployeeEvaluationCategoryModel> GetemployeeEvaluationCategory(int employeeEvaluationCode, int employeeCode);
    List<EmployeeEvaluationCategoryModel> GetEvaluationCategoryList(int evaluationTypeCode, int evaluationPeriodCode, string departmentCode, string SectionCode, List<int> empPositionList);
    /// <summary>
    /// divisionCode is the only optional parameter in this signature.
    /// </summary>
    List<EmployeeEvaluationDto> GetEmployeeEvaluationList(int evaluationTypeCode, int evaluationPeriodCode, string departmentCode, string SectionCode, List<int> empPositionList, string divisionCode = "");
    /// <summary>
    /// These methods pair up as overloads taking one category code or a list. The "not evaluated by
    /// current employee" variant exists only in the list form.
    /// </summary>
    List<int> GetEmployeeIdzEvaluated(int evaluationTypeCode, int currentEmployeeCode, int appraisalCategoryCode, int evaluationPeriodCode);
    List<int> GetEmployeeIdzEvaluated(int evaluationTypeCode, int currentEmployeeCode, List<int> appraisalCategoryCodes, int evaluationPeriodCode);
    List<int> GetEmployeeIdzEvaluatedByCurrentEmployee(int evaluationTypeCode, int currentEmployeeCode, int appraisalCategoryCode, int evaluationPeriodCode);
    List<int> GetEmployeeIdzEvaluatedByCurrentEmployee(int evaluationTypeCode, int currentEmployeeCode, List<int> appraisalCategoryCodes, int evaluationPeriodCode);
    List<int> GetEmployeeIdzNotEvaluatedByCurrentEmployee(int evaluationTypeCode, int currentEmployeeCode, List<int> appraisalCategoryCodes, int evaluationPeriodCode);
    /// <summary>
    /// Returns one department string for a single employee within a type and period;
    /// GetSectionByEvaluationType below has the same shape and returns a section.
    /// </summary>
    string GetDepartmentByEvaluationType(int evaluationTypeCode, int evaluationPeriodCode, int employeeCOde);
    string GetSectionByEvaluationType(int evaluationTypeCode, int evaluationPeriodCode, int employeeCOde);
    int GetEmployeeEvaluationCode(int evaluationTypeCode, int evaluationPeriodCode, int employeeCode);
    /// <summary>
    /// Uses the same type, current employee, category list and period arguments as the list queries
    /// above, plus one employeeId, and returns a bool.
    /// </summary>
    bool CheckIsEvaluatedBeforByCurrentEmployee(int evaluationTypeCode, int currentEmployeeCode, List<int> appraisalCategoryCodes,
                                                int evaluationPeriodCode, int employeeId);
    /// <summary>
    /// IsEvaluationTypeUsed and IsEvaluationPeriodUsed each take a single code and return a bool.
    /// </summary>
    bool IsEvaluationTypeUsed(int evaluationTypeCode);
    int GetEmployeeEvaluationCountForSameDepartment(int evaluationTypeCode, int evaluationPeriodCode, List<string> departmentCode);
    /// <summary>
    /// Returns void, so callers get no count or code back from this batch update.
    /// </summary>
    void UpdateEmployeeEvaluationCategory(List<EmployeeEvaluationCategoryModel> entityModelList);
    bool IsEvaluationPeriodUsed(int evaluationPeriodCode);
}
