/*
 * Declares the department and section link operations. The two GetByDepartment overloads differ:
 * one returns per-section selection flags, the other the single stored department pair.
 */
using Models.PMS.Appraisal;
using System.Collections.Generic;
using BLL.PMS._IAppServices;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.Appraisal
{
    public interface IDepartmentRelationshipAppService : ILogData
    {
        List<SectionRelationshipDto> GetByDepartment(byte locationCode, string sectionCode, string departmentCode, string relatedDepartmentCode);
        DepartmentRelationshipDto GetByDepartment(string departmentCode, string relatedDepartmentCode);
        IList<DepartmentRelationshipDto> GetDepartmentRelationships(string departmentCode);
        /// <summary>
        /// Takes the full new set of links for one department, keyed by the first item's
        /// DepartmentCode.
        /// </summary>
        int SaveDepartmentRelationships(IList<DepartmentRelationshipDto> lstRelatedDepartments);
        DepartmentRelationshipDto GetById(int id);
        int Save(DepartmentRelationshipDto model);
        List<string> GetRelatedSectionLst(string sectionCode);
         List<DepartmentDto> GetRelatedDepartmentLst(string departmentCode);
        List<string> GetRelatedSectionByDepartment(string departmentCode, string relatedDepartmentCode, string sectionCode);


    }
}
