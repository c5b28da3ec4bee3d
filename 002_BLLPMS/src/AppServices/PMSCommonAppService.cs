/*
 * Serves lookup lists (sections, user types, evaluation years, departments, positions, users,
 * degrees, courses) as DTOs for dropdowns in the performance screens. Some lists come from
 * unit-of-work repositories, some from static `LookupResources`, and the two user-type lists come
 * from raw SQL run through Dapper on the branch connection. Several of them are narrowed by
 * configuration parameters read on each call. User display names are built from
 * `HeaderDataProperties.CurrentLanguage`, so the same call returns Arabic or English labels
 * depending on the request's language.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS.Helper;
using DAL.PMS;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.PMS;
using DALTATO.Dapper;

namespace BLL.PMS.AppServices
{
    public class PMSCommonAppService : IPMSCommonAppService
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }
        public PMSCommonAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public List<LookupDto> GetSection(List<string> userSections)
        {
            // Only open sections whose code appears in `userSections` are returned, so an empty
            // list yields an empty result. Codes go to `LookUpCodeStr` rather than `LookupCode`
            // because section codes are strings.
            return _unitOfWork.SectionRepo.GetAll().Where(x => x.Closed == false).Where(p => userSections.Contains(p.SectionCode)).Select(x => new LookupDto
            {
                LookUpCodeStr = x.SectionCode,
                LookupName = x.Name,
                LookupNameAr = x.Arabic_Name
            }).ToList();
        }
        public List<LookupDto> GetUserType()
        {
            object wfStartUserTypeIndexconfigValue = _unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.WFStartUserTypeIndex);
            object wfMaxUserTypeIndexconfigValue = _unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.WFMaxUserTypeIndex);
            // The four fixed codes are always included, and the configured range is appended after
            // them. For example, start 20 and max 22 give "10,11,12,13,20,21,22". If start is
            // greater than max, only the fixed codes remain.
            List<int> builtInUserType = new List<int> { 10, 11, 12, 13 };

            // Generate the range of user types from WFStartUserTypeIndex to WFMaxUserTypeIndex
            for (int i = Convert.ToInt32(wfStartUserTypeIndexconfigValue); i <= Convert.ToInt32(wfMaxUserTypeIndexconfigValue); i++)
            {
                builtInUserType.Add(i);
            }

            // Convert List<int> to comma-separated string for SQL
            string builtInUserTypeStr = string.Join(",", builtInUserType);

            // The column aliases match `LookupDto` property names so that Dapper maps each row
            // onto the DTO by name.
            return DapperDataLayer.Query<LookupDto>(
               ConnectionManager.BranchConnectionString,
               "select UserTypeCode as LookupCode  , Name as LookupName , Arabic_Name as LookupNameAr from UserType where  UserTypeCode in("+ builtInUserTypeStr + ")").ToList();
            
           
        }
        public List<LookupDto> GetIndicatorType()
        {
            return LookupResources.GetIndicatorType();
        }
        public List<LookupDto> GetSubjectToEvaluateList()
        {
            return LookupResources.GetSubjectToEvaluateList();
        }
        public List<ReportModel> GetReportsList()
        {
            return _unitOfWork.PerformanceSysCommonRepo.GetReports();
        }
        public List<LookupDto> GetAppraisalSettingEvaluationYear()
        {
            var model = new List<LookupDto>();
            // The list is the current year followed by the next two, so it always has three
            // entries. Years are formatted with the invariant culture, so the names use plain
            // Western digits whatever the thread culture.
            var firstData = new LookupDto
            {
                LookupCode = DateTime.Now.Year,
                LookupName = DateTime.Now.Year.ToString(CultureInfo.InvariantCulture)
            };
            model.Add(firstData);
            var baseEntity = firstData.LookupCode;
            for (int i = 1; i < 3; i++)
            {
                var data = new LookupDto
                {
                    LookupCode = baseEntity + i,
                    LookupName = (baseEntity + i).ToString(CultureInfo.InvariantCulture)
                };
                model.Add(data);
            }
            return model;
        }
        public List<DepartmentDto> GetDepartmentLst()
        {
            return _unitOfWork.DepartmentRepo.GetAll().Select(p => new DepartmentDto { Name = p.Name, Arabic_Name = p.Arabic_Name, DepartmentCode = p.DepartmentCode }).ToList();

        }
        public List<PositionDto> GetPositionsList()
        {
            // `ToList` runs the fetch before `Select`, so every position is loaded in full and
            // projected in memory.
            return _unitOfWork.PositionRepo.GetAll().ToList().Select(p => new PositionDto { Name = p.Name, Arabic_Name = p.Arabic_Name, PositionCode = p.PositionCode }).ToList();
        }
        public List<SecurityUserCustomDto> GetSecurityUserList()
        {
            var users = _unitOfWork.PerformanceSysCommonRepo.GetSecurityUserList(HeaderDataProperties.CurrentLanguage);
            return _mapper.Map<List<SecurityUserCustomModel>, List<SecurityUserCustomDto>>(users);
        }
        public List<SecurityUserCustomDto> GetFilterSecurityUsers(string filter)
        {
            // Only active users are returned. A null or empty filter returns all of them;
            // otherwise the filter is a case-insensitive substring match against both "UserName -
            // Arabic_Name" and "UserName - Name". For example, "ali" matches a user shown as
            // "ALI01 - Ali Hassan". The returned label uses whichever of the two forms fits the
            // current language.
            return _unitOfWork.SecurityUserRepo.GetAllQueryable().Where(p => p.IsActive).Where(p => string.IsNullOrEmpty(filter) || (p.UserName + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.UserName + " - " + p.Name).ToLower().Contains(filter.ToLower())).Select(p => new SecurityUserCustomDto { SecurityUserCode = p.SecurityUserCode, UserName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.UserName + " - " + p.Arabic_Name : p.UserName + " - " + p.Name }).ToList();
        }
        public SecurityUserCustomDto GetSecurityUserById(int securityUserCode)
        {
            // Code 0 short-circuits to null without a repository call, so callers must handle a
            // null result.
            if (securityUserCode == 0) { return null; }
            var user = _unitOfWork.SecurityUserRepo.GetById(securityUserCode);
            return new SecurityUserCustomDto
            {
                SecurityUserCode = user.SecurityUserCode,
                UserName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? user.UserName + " - " + user.Arabic_Name : user.UserName + " - " + user.Name
            };
        }
        public List<SecurityUserCustomForAppGoalSettingMangerDto> GetSecurityUserByDepartmentCode(string departmentCode)
        {
            var users = _unitOfWork.PerformanceSysCommonRepo.GetSecurityUserByDepartmentCode(HeaderDataProperties.CurrentLanguage, departmentCode);
            return _mapper.Map<List<SecurityUserCustomModel>, List<SecurityUserCustomForAppGoalSettingMangerDto>>(users);
        }
        public List<SecurityUserCustomForAppGoalSettingMangerDto> GetUserWithoutCurrentByDepartmentCode(string departmentCode, int currentUserId)
        {
            var users = _unitOfWork.PerformanceSysCommonRepo.GetSecurityUserByDepartmentCode(HeaderDataProperties.CurrentLanguage, departmentCode);
            // This is the same repository query as `GetSecurityUserByDepartmentCode`. The current
            // user is removed only after mapping, in memory, by comparing `SecurityUserCode` with
            // `currentUserId`.
            return _mapper.Map<List<SecurityUserCustomModel>, List<SecurityUserCustomForAppGoalSettingMangerDto>>(users).Where(p => p.SecurityUserCode != currentUserId).ToList();
        }
        public List<SecurityUserCustomForAppGoalSettingMangerDto> GetMangersByDepartmentCode(string departmentCode)
        {
            var users = _unitOfWork.PerformanceSysCommonRepo.GetMangersByDepartmentCode(HeaderDataProperties.CurrentLanguage, departmentCode);
            return _mapper.Map<List<SecurityUserCustomModel>, List<SecurityUserCustomForAppGoalSettingMangerDto>>(users);
        }
        public List<AppEvaluationTypeDto> GetEvaluationTypes()
        {
            var list = _unitOfWork.PerformanceSysCommonRepo.GetEvaluationTypes();
            return _mapper.Map<List<AppEvaluationType>, List<AppEvaluationTypeDto>>(list);
        }
        public List<LookupDto> GetDegrees()
        {
            // A null code from the repository becomes 0 in the DTO.
            return _unitOfWork.PerformanceSysCommonRepo.GetDegrees().Select(p => new LookupDto { LookupName = p.LookupName, LookupNameAr = p.LookupNameAr, LookupCode = p.LookupCode ?? 0 }).ToList();
        }
        public List<LookupDto> GetManagerEvaluatorTypesList()
        {
            return LookupResources.GetManagerEvaluatorTypesList();
        }
        public List<LookupDto> GetCourseList()
        {
            return _unitOfWork.CourseRepo.GetAllQueryable().Select(p => new LookupDto
            {
                LookupName = p.Name,
                LookupNameAr = p.Arabic_Name,
                LookupCode = p.CourseCode
            }).ToList();
        }
        public List<LookupDto> GetTrackUserType()
        {
            // The SQL already drops types that are not visible and type 15. The configuration
            // checks below only remove more entries.
            List<LookupDto> list = DapperDataLayer.Query<LookupDto>(
                ConnectionManager.BranchConnectionString,
                "select UserTypeCode as LookupCode  , Name as LookupName , Arabic_Name as LookupNameAr from UserType  where IsVisible=1 and UserTypeCode!=15").ToList();

            List<int> OrgUserTypeList = new List<int> { 30, 31, 32, 33, 34, 35 };
            // The parameter value is converted to `Int16` and compared against the
            // `AddOrganizationStructureFrom` enum values cast to `short`.
            var addOrganizationStructureFrom = Convert.ToInt16(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.AddOrganizationStructureFrom));
            if (addOrganizationStructureFrom == (short)AddOrganizationStructureFrom.Default)
            {
                // For the Default option, all organisation types 30 to 35 are hidden.
                list = list.Where(p => !OrgUserTypeList.Contains(p.LookupCode)).ToList();
            }
            else if (addOrganizationStructureFrom == (short)AddOrganizationStructureFrom.Org9)
            {
                // Each deeper starting level hides one more type counting down from 35: Org9
                // hides 35, Org8 hides 34 and 35, and so on to Org5, which hides
                // 31 to 35. Code 30 is only ever hidden by Default.
                OrgUserTypeList = new List<int> { 35 };
                list = list.Where(p => !OrgUserTypeList.Contains(p.LookupCode)).ToList();

            }
            else if (addOrganizationStructureFrom == (short)AddOrganizationStructureFrom.Org8)
            {
                OrgUserTypeList = new List<int> { 34, 35 };
                list = list.Where(p => !OrgUserTypeList.Contains(p.LookupCode)).ToList();

            }
            else if (addOrganizationStructureFrom == (short)AddOrganizationStructureFrom.Org7)
            {
                OrgUserTypeList = new List<int> { 33, 34, 35 };
                list = list.Where(p => !OrgUserTypeList.Contains(p.LookupCode)).ToList();

            }
            else if (addOrganizationStructureFrom == (short)AddOrganizationStructureFrom.Org6)
            {
                OrgUserTypeList = new List<int> { 32, 33, 34, 35 };
                list = list.Where(p => !OrgUserTypeList.Contains(p.LookupCode)).ToList();

            }
            else if (addOrganizationStructureFrom == (short)AddOrganizationStructureFrom.Org5)
            {
                OrgUserTypeList = new List<int> { 31, 32, 33, 34, 35 };
                list = list.Where(p => !OrgUserTypeList.Contains(p.LookupCode)).ToList();

            }
            // Any configuration value other than the six handled options leaves the list exactly
            // as the SQL returned it, so codes 30 to 35 stay visible.
            return list;
        }
        public List<LookupDto> GetElementTypeList()
        {
            return LookupResources.GetElementTypeList();
        }
        public List<LookupDto> GetEvaluationTypeList()
        {
            return LookupResources.GetEvaluationTypeList();
        }
        public List<LookupDto> GetEmployeeEvaluationStatus()
        {
            return LookupResources.GetEmployeeEvaluationStatus();
        }
    }
}
