/*
 * Declares the measure category service: single and full reads, a paged quick search, lookups for
 * an employee by date and code, and save and remove.
 */
using Models.PMS;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace BLL.PMS._IAppServices
{

    public interface IMeasureCategoryAppService : ILogData
    {
        MeasureCategoryDto GetById(int id);
        IList<MeasureCategoryDto> GetAll();
        PagingResult<MeasureCategoryDto> GetAllSearch(QuickSearchDto search);
        IList<MeasureCategoryDto> GetMeasureCategoryByEmployee(DateTime requestDate, int employeeCode);
        /// <summary>
        /// measureSettingAssignationCodes arrives as one string, not as a list of ints.
        /// </summary>
        IList<EmployeeTargetDto> GetEmployeeTarget(int employeeCode, int measureCategoryCode, string measureSettingAssignationCodes);

        int Save(MeasureCategoryDto model, int id = 0);
        int Remove(int id);
    }
}
