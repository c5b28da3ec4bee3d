/*
 * Declares department evaluation access: lookup by id, a search-driven fetch, and a Save that also
 * takes a country string, the acting user and an optional id defaulting to 0.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IDepartmentEvaluationAppService : ILogData
{
    DepartmentEvaluationDto GetById(int id);
    int Save(DepartmentEvaluationDto model, string country, int actionBy, int id = 0);
    DepartmentEvaluationDto GetDepartmentEvaluationType(DepartmentEvaluationSearch search);
}
