/*
 * Contract for employee evaluations; besides listing and id lookup, it returns evaluation category
 * entities filtered by type, period, department, section and a list of positions.
 */
using DAL.PMS.Entities.Appraisal;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IEmployeeEvaluationRepo<EmployeeEvaluation> : IDisposable, IDomainRepository<EmployeeEvaluation>
{
    IEnumerable<EmployeeEvaluation> GetAll();
    EmployeeEvaluation GetById(int id);

    public List<EmployeeEvaluationCategory> GetEvaluationCategoryList(int evaluationTypeCode, int evaluationPeriodCode,
        string departmentCode, string SectionCode, List<int> empPositionList);
}
