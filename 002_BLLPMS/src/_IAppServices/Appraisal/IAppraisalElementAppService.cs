/*
 * Declares the appraisal element contract: lookup by id, full and paged listing, save with the
 * acting user's code, removal, and queries for an element's categories, sections, levels,
 * positions and employees. Most of these queries take a nullable element code. Two validation
 * methods return a bool and hand back the keys involved through out parameters.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IAppraisalElementAppService : ILogData
{
    AppraisalElementDto GetById(int id);
    IList<AppraisalElementDto> GetAll();
    PagingResult<AppraisalElementDto> GetAppraisalElement(AppraisalElementSearch search);
    int Save(AppraisalElementDto model, int actionBy, int id = 0);
    int Remove(int id);
    IList<int> GetAppraisalElementCategories(int? appraisalElementCode);
    List<AppraisalElementCategoryDto> GetAppraisalElementCategoriesLst(int? appraisalElementCode);
    IList<AppraisalElementSectionDto> GetAppraisalElementSections(int? appraisalElementCode, string userSections);
    /// <summary>
    /// Overload of GetAppraisalElementCategories: adding the bool changes the return type from a
    /// list of int codes to category DTOs.
    /// </summary>
    IList<AppraisalElementCategoryDto> GetAppraisalElementCategories(int? appraisalElementCode, bool isElementForManager);
    IList<AppraisalElementLevelDto> GetAppraisalElementLevels(int? appraisalElementCode);
    AppraisalElementLevelDto GetAppraisalElementLevel(int appraisalElementCode, byte levelCode);
    /// <summary>
    /// Because appraisalCategoryCode is an out parameter, every implementation must assign it
    /// before returning, whatever bool it returns.
    /// </summary>
    bool CheckDuplicateForSortNumber(List<AppraisalElementCategoryDto> appraisalElementCategoriesModelLst, int elementTypeCode, 
                                    out int appraisalCategoryCode);
    IList<AppraisalElementPositionDto> GetAppraisalElementPositions(int? appraisalElementCode, string sections);
    IList<AppraisalElementEmployeeDto> GetAppraisalElementEmployees(int? appraisalElementCode, string positions, string sections, string country);
    /// <summary>
    /// Returns a bool and hands back three out values: a category code, a position code string and
    /// an employee code. Every implementation must assign all three before returning.
    /// </summary>
    bool CheckExceedMaxElementWeight(AppraisalElementDto appraisalElementModel, int weightElementDependOn, 
                                     out int appraisalCategoryCode, out string posCode, out int empCode);
}
