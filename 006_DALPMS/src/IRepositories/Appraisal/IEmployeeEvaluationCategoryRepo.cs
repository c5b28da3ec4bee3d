/*
 * Contract for employee evaluation categories that also builds filtered employee evaluation lists
 * from type, period, organisation and position criteria.
 */
using DAL.PMS.Entities.Appraisal;
using DALTATO.ArchitectureBase.IRepositories;
namespace DAL.PMS.IRepositories.Appraisal;

public interface IEmployeeEvaluationCategoryRepo<EmployeeEvaluationCategory> :
    IDisposable, IDomainRepository<EmployeeEvaluationCategory>
{
    IQueryable<EmployeeEvaluationCategory> GetAll();
    EmployeeEvaluationCategory GetById(int id);
    /// <summary>
    /// divisionCode is optional, so callers may pass only the first five arguments.
    /// </summary>
    public List<EmployeeEvaluation> GetEmployeeEvaluationList(int evaluationTypeCode, int evaluationPeriodCode,
        string departmentCode, string SectionCode, List<int> empPositionList , string divisionCode="");

}
