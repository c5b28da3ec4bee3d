/*
 * Declares the appraisal category contract: lookup by id, a paged search through QuickSearchDto,
 * save and remove each returning an int, and several filtered list queries. Category types can be
 * fetched for one category code or for a list of codes.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IAppraisalCategoryAppService : ILogData
{
    AppraisalCategoryDto GetById(int id);
    PagingResult<AppraisalCategoryDto> GetAll(QuickSearchDto searchDto);
    int Save(AppraisalCategoryDto model, int id = 0);
    int Remove(int id);
    IList<AppraisalCategoryDto> GetAppraisalCategoriesByElementType(bool forManagers);
    /// <summary>
    /// isCalculated is a nullable bool that defaults to null, so callers have a third value besides
    /// true and false.
    /// </summary>
    IList<AppraisalCategoryDto> GetAppraisalCategories(bool? isCalculated = null);
    IList<AppraisalCategoryDto> GetAppraisalCategoriesForManagers();
    IList<int> GetAppraisalCategoriesForManagersListInt();
    IList<CategoryTypeDto> GetCategoryType(int appraisalCategoryCode);
    /// <summary>
    /// Overload of the method above; the compiler chooses it when the argument is a List&lt;int&gt;
    /// rather than a single int.
    /// </summary>
    IList<CategoryTypeDto> GetCategoryType(List<int> appraisalCategoryCodes);
}
