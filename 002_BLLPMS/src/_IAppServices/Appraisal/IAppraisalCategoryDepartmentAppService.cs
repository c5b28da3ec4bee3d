/*
 * Declares department-scoped appraisal category assignments: two list reads keyed by a department
 * code string, and one batch SaveRange that returns an int.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IAppraisalCategoryDepartmentAppService : ILogData
{
    IList<AppraisalCategoryDepartmentDto> GetAllByDepartment(string departmentCode);
    int SaveRange(List<AppraisalCategoryDepartmentDto> lstAppraisalCategoryDepartment);
    IList<AppraisalCategoryDepartmentDto> GetAppraisalCategoryDepartmentLst(string departmentCode);
}
