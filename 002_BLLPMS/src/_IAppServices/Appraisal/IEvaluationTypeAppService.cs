/*
 * Declares two reads of evaluation type categories: one unfiltered, one narrowed by optional
 * calculated and category type arguments.
 */
using Models.PMS.Appraisal;
using System.Collections.Generic;

namespace BLL.PMS._IAppServices.Appraisal
{
    public interface IEvaluationTypeAppService : ILogData
    {
        List<EvaluationTypeCategoryDto> GetEvaluationTypeCategories(int? evaluationTypeCode);
        List<EvaluationTypeCategoryDto> GetEvaluationTypeCategories(int? evaluationTypeCode, bool? isCalculated, int? categoryTypeCode);
    }
}
