using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

/// <summary>
/// Contract for relationships between departments and between sections.
/// </summary>
public interface IDepartmentRelationshipAppService : ILogData
{
    IList<DepartmentRelationshipDto> GetDepartmentRelationships(string departmentCode);
    /// <summary>
    /// An overload with the same name returns section-level rows, filtered by location and section.
    /// </summary>
    List<SectionRelationshipDto> GetByDepartment(byte locationCode, string sectionCode, string departmentCode, string relatedDepartmentCode);
    DepartmentRelationshipDto GetByDepartment(string departmentCode, string relatedDepartmentCode);
    List<SharedKernel.Global.Dto.DepartmentDto> GetRelatedDepartmentLst(string departmentCode);
    List<string> GetRelatedSectionLst(string sectionCode);
    /// <summary>
    /// Saves a batch of relationships. Save below handles a single one.
    /// </summary>
    int SaveDepartmentRelationships(IList<DepartmentRelationshipDto> model);
    DepartmentRelationshipDto GetById(int id);
    int Save(DepartmentRelationshipDto model);
    /// <summary>
    /// Lists related sections limited to a pair of departments and a section.
    /// </summary>
    List<string> GetRelatedSectionByDepartment(string departmentCode, string relatedDepartmentCode, string sectionCode);
}
