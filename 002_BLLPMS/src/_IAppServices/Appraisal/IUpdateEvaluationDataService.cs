/*
 * Declares bulk maintenance of evaluation data: a list for one type and period, batch save,
 * deletion by a nullable evaluation code, item lookup by evaluation code, and a bool update that
 * takes an explicit connection string.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IUpdateEvaluationDataService : ILogData
{
    IList<EmployeeEvaluationDto> GetUpdateEvaluationData(int evaluationTypeCode, int evaluationPeriodCode);
    int Save(List<EmployeeEvaluationDto> model);
    int DeleteEvaluation(int? EmployeeEvaluationCode);
    List<EmployeeEvaluationItemDto> GetEmployeeEvaluationItem(int EmployeeEvaluationCode);
    bool UpdateEmployeeEvaluation(string ConnectionString, int evaluationTypeCode, int evaluationPeriodCode);
}
