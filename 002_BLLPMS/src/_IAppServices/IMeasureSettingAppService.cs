/*
 * Declares upkeep of measure settings and their assignment to employees. Grid and list reads
 * return different DTO shapes from the single-record read. Assignments are saved as a list but
 * deleted one id at a time, and their codes come back as a list of ints.
 */
using DAL.PMS.Model;
using Models.PMS;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.PMS._IAppServices
{
    public interface IMeasureSettingAppService : ILogData
    {
        MeasureSettingDto GetById(int id);
        IList<MeasureSettingGridDto> GetAll(int? measureTypeCode, int? measureCategoryCode);
        PagingResult<MeasureSettingGridDto> GetAllSearch(SearchMeasureSettingDto search);
        IList<MeasureSettingListDto> GetList();

        int Save(MeasureSettingDto model, int id = 0);
        int Remove(int id);

        IList<MeasureSettingEmployeeDto> GetMeasureSettingEmployees(int id);
        /// <summary>
        /// Takes a location code and a country code along with the setting code and returns one
        /// combined assignation DTO.
        /// </summary>
        MeasureSettingAssignationEmployeesDto GetMeasureSettingAssignation(int measureSettingCode, int locationCode, string countryCode);
        int SaveMeasureSettingAssignation(List<MeasureSettingAssignationDto> measureSettingAssignationList);
        int DeleteMeasureSettingAssignation(int id);
        List<int> GetMeasureSettingAssignationCodes(int measureSettingCode);
    }
}
