using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

/// <summary>
/// Contract for the categories of an evaluation type.
/// </summary>
public interface IEvaluationTypeAppService : ILogData
{
    List<EvaluationTypeCategoryDto> GetEvaluationTypeCategories(int? evaluationTypeCode);
    /// <summary>
    /// Each nullable argument narrows the result only when a value is supplied.
    /// </summary>
    List<EvaluationTypeCategoryDto> GetEvaluationTypeCategories(int? evaluationTypeCode, bool? isCalculated, int? categoryTypeCode);
}
