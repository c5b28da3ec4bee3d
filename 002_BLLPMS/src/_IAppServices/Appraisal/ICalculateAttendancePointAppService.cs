/*
 * Declares attendance point calculation and its read side. CalculateAttendancePoint takes an
 * explicit connection string together with one evaluation DTO. Both read methods select by
 * evaluation type code and period code.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface ICalculateAttendancePointAppService : ILogData
{
    int CalculateAttendancePoint(string connection, TimeAttendanceEvaluationDto attendanceEvaluation);
    List<TimeAttendanceEvaluationDto> GetAttendanceEvaluation(int evaluationTypeCode, int evaluationPeriodCode);
    List<TimeAttendanceEvaluationDto> GetAttendanceEvaluationDetails(int evaluationTypeCode, int evaluationPeriodCode);
}
