/*
 * Declares four read-only lookup lists; unlike the other appraisal services here, it does not
 * extend ILogData.
 */
using Models.PMS;
using Models.PMS.Appraisal;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IAppraisalLookupAppService
{
    IList<CalculationMethodDto> GetCalculationMethods();
    IList<CategoryTypeDto> GetCategoryTypes();
    IList<LookupDto> GetElementTypes();
    IList<LookupDto> GetEmployeeEvaluationStatus();
}
