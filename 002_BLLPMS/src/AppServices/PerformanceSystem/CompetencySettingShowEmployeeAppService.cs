/*
 * Serves two screens for an appraisal setting detail: a grid of its employees, and a single
 * employee's view of the competencies set up for that detail. GetAllSearch goes from the detail to
 * its setting code and sub-evaluation code, then to the employee codes, then to each employee's
 * name, position and department. GetById builds one evaluation-type group that holds every
 * competency setting of the detail with its competencies, and puts the chosen employee's details
 * at the top.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using SharedKernel.PMS;
using System.Collections.Generic;
using System.Linq;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class CompetencySettingShowEmployeeAppService : ICompetencySettingShowEmployeeAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }
        public CompetencySettingShowEmployeeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// The detail record is loaded first because the employee lookup is keyed by its setting
        /// code and sub-evaluation code, not by the detail code. Each grid row carries the detail
        /// code back so it can be passed on to GetById.
        /// </summary>
        public List<CompetencySettingShowEmployeeGridDto> GetAllSearch(int appraisalSettingDetailCode)
        {
            var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetById(appraisalSettingDetailCode);
            var employeeCodeList = _unitOfWork.AppraisalSettingEmployeeRepo.GetEmployeesCodeBySettingCodeAndSubEvaluation(appraisalSettingDetail.AppraisalSettingCode, appraisalSettingDetail.SubEvaluationCode);
            // ToList materialises the repository result, so the projection runs in memory over the
            // returned rows, in the language taken from the request header.
            var employeeList = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(employeeCodeList, HeaderDataProperties.CurrentLanguage).ToList().
                Select(p => new CompetencySettingShowEmployeeGridDto
                {

                    EmployeeCode = p.EmployeeCode,
                    EmployeeName = p.EmployeeName,
                    PositionName = p.PositionName,
                    DepartmentName = p.DepartmentName,
                    AppraisalSettingDetailCode = appraisalSettingDetailCode

                }).ToList();
            return employeeList;
        }

        /// <summary>
        /// The employee code only affects the header fields. The competency list depends on the
        /// detail code alone, so every employee of the same detail gets the same list.
        /// </summary>
        public CompetencySettingShowEmployeeMasterDto GetById(int appraisalSettingDetailCode, int employeeCode)
        {
            List<CompetencySettingShowEmployeeDto> competencySettingShowEmployeeList = new List<CompetencySettingShowEmployeeDto>();

            // The evaluation type is read by the fixed id 2, not derived from the detail, and its
            // name labels the single group built below.
            var appEvaluationType = _unitOfWork.AppEvaluationTypeRepo.GetById(2);
            var competencySettingList = _unitOfWork.CompetencySettingRepo.GetAllQueryable().Where(p => p.AppraisalSettingDetailCode == appraisalSettingDetailCode).AsQueryable();
            // Each competency setting becomes one type entry, and its CompetencyTypeSettings
            // become that entry's competencies. The inner lambda reuses the name p, which shadows
            // the outer one.
            var showEmployeeCompetenceTypeList = competencySettingList.Select(p => new ShowEmployeeCompetenceTypeDto
            {
                CompetencySettingCode = p.CompetencySettingCode,
                CompetenceTypeName = HeaderDataProperties.IsArabicLanguage ? p.CompetencyType.Arabic_Name : p.CompetencyType.Name,
                ShowEmployeeCompetenceList = p.CompetencyTypeSettings.Select(p => new ShowEmployeeCompetenceDto
                {
                    CompetencyTypeSettingCode = p.CompetencyTypeSettingCode,
                    CompetenceName = HeaderDataProperties.IsArabicLanguage ? p.Competency.Arabic_Name : p.Competency.Name

                }).ToList()
            }).ToList();

            // The employee info lookup takes a list of codes, so the single code is wrapped in a
            // one-element list.
            List<int> employeeCodeList = new List<int>();
            employeeCodeList.Add(employeeCode);
            var Employee = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(employeeCodeList, HeaderDataProperties.CurrentLanguage).FirstOrDefault();

            // Exactly one group is added, so CompetencySettingEvaluationTypes always holds a
            // single evaluation type.
            competencySettingShowEmployeeList.Add(new CompetencySettingShowEmployeeDto
            {
                EvaluationTypeName = HeaderDataProperties.IsArabicLanguage ? appEvaluationType.Arabic_Name : appEvaluationType.Name,
                ShowEmployeeCompetenceTypeList = showEmployeeCompetenceTypeList
            });

            // The header fields come from the first info row returned for the employee code.
            CompetencySettingShowEmployeeMasterDto model = new CompetencySettingShowEmployeeMasterDto
            {
                EmployeeCode = Employee.EmployeeCode,
                EmployeeName = Employee.EmployeeName,
                PositionName = Employee.PositionName,
                DepartmentName = Employee.DepartmentName,
                CompetencySettingEvaluationTypes = competencySettingShowEmployeeList
            };

            return model;
        }

    }
}
