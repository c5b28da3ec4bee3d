/*
 * Declares evaluation curves: lookup by id, a lookup by evaluation type, period and curve codes, a
 * full list, detail rows by curve record code, and save and remove that each return an int.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IEmployeeEvaluationCurveAppService : ILogData
{
    EmployeeEvaluationCurveDto GetById(int id);
    EmployeeEvaluationCurveDto GetEmployeeEvaluationCurve(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
    IList<EmployeeEvaluationCurveDto> GetAllEmployeeEvaluationCurve();
    IList<EmployeeEvaluationCurveDetailsDto> GetEmployeeEvaluationCurveDetails(int employeeEvaluationCurveCode);
    int Save(EmployeeEvaluationCurveDto model);
    int Remove(int id);
}
