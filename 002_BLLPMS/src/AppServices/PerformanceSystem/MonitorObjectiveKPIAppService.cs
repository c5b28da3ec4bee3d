/*
 * Lets a monitor drill down through appraisal data: from an appraisal setting to its goals, from a
 * goal to its responsible departments, from a department to its objectives, from an objective to
 * its KPIs, and from a KPI to the employees carrying it. Each read method takes a code returned by
 * the level above and projects entities from the unit of work's repositories into DTOs. Names are
 * chosen in Arabic or English from the request's language header. Approval percentages are rounded
 * in memory after the database supplies the counts. SendMail marks a setting's employee periods as
 * sent and mails the affected users a template filled with the evaluation name and year.
 */
using System.Linq.Expressions;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using DALTATO.Exceptions;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Helper;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class MonitorObjectiveKPIAppService : IMonitorObjectiveKPIAppService, ILogData, ISendMailData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Not read by any method here; only SendMailData is used, and it is passed to the mail
        /// helper.
        /// </summary>
        public LogData LogData { get; set ; }
        public SendMailData SendMailData { get; set; }

        public MonitorObjectiveKPIAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        public List<MonitorAppraisalSettingGoalDto> GetAllAppraisalSettingGoals(int appraisalSettingCode)
        {
            // Read once into a local, so every row in the query is projected with the same
            // language value.
            var isArabic = HeaderDataProperties.IsArabicLanguage;
            // The anonymous projection runs in the database, including both counts. ToList then
            // switches to memory so the percentage can be computed with Math.Round. ApprovedCount
            // counts approved objective rows, not distinct departments. Example: 3 distinct
            // departments and 2 approved objectives give Approved 66.67 and ApproveStatus false. A
            // goal with no responsible departments reports 0 and false.
            return _unitOfWork.AppraisalGoalSettingDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalSetting.AppraisalSettingCode == appraisalSettingCode)
                .Select(p => new
                {
                    Detail = p,
                    CompanyGoalName = isArabic ? p.CompanyGoal.Arabic_Name : p.CompanyGoal.Name,
                    GoalTypeName = isArabic ? p.GoalType.Arabic_Name : p.GoalType.Name,
                    MeasureToolName = isArabic ? p.MeasureTool.Arabic_Name : p.MeasureTool.Name,
                    DepartmentsCount = p.AppraisalGoalSettingResponsibles.Select(r => r.DeparmentCode).Distinct().Count(),
                    ApprovedCount = p.AppraisalGoalObjectives.Count(o => o.MangerUserApproved == (byte)ApproveStatus.Approved)
                })
                .ToList()
                .Select(p => new MonitorAppraisalSettingGoalDto
                {
                    AppraisalGoalSettingDetailCode = p.Detail.AppraisalGoalSettingDetailCode,
                    AppraisalGoalSettingCode = p.Detail.AppraisalGoalSettingCode,
                    CompanyGoalName = p.CompanyGoalName,
                    GoalTypeName = p.GoalTypeName,
                    MeasureToolName = p.MeasureToolName,
                    Weight = p.Detail.Weight,
                    Target = p.Detail.Target,
                    ApproveStatus = p.DepartmentsCount > 0 && p.ApprovedCount >= p.DepartmentsCount,
                    Approved = p.DepartmentsCount == 0 ? 0 : (float)Math.Round(p.ApprovedCount * 100d / p.DepartmentsCount, 2)
                }).ToList();
        }

        public List<MonitorDepartmentDto> GetGoalDepartments(int appraisalGoalSettingDetailCode)
        {
            // These are the distinct department codes listed as responsible for the goal detail.
            // They decide which departments appear in the result, even those with no objectives
            // yet.
            var departmentCodes = _unitOfWork.AppraisalGoalSettingDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalSettingDetailCode == appraisalGoalSettingDetailCode)
                .SelectMany(p => p.AppraisalGoalSettingResponsibles.Select(r => r.DeparmentCode))
                .Distinct()
                .ToList();
            // Loads every objective detail under the goal, with only its department and approval
            // flag, so the per-department percentages below need no further queries.
            var objectives = _unitOfWork.AppraisalGoalObjectiveDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalObjective.AppraisalGoalSettingDetailCode == appraisalGoalSettingDetailCode)
                .Select(p => new { p.AppraisalGoalObjective.DepartmentCode, p.Approved })
                .ToList();
            // The in-memory list of department codes is sent to the database as a Contains filter.
            // The loaded departments are then combined with the objectives already in memory.
            return _unitOfWork.DepartmentRepo.GetAllQueryable()
                .Where(p => departmentCodes.Contains(p.DepartmentCode))
                .ToList()
                .Select(p =>
                {
                    // Example: 4 objective details for a department with 3 approved give 75. A
                    // department with none gives 0 rather than dividing by zero.
                    var departmentObjectives = objectives.Where(o => o.DepartmentCode == p.DepartmentCode).ToList();
                    return new MonitorDepartmentDto
                    {
                        DepartmentCode = p.DepartmentCode,
                        Name = p.Name,
                        Arabic_Name = p.Arabic_Name,
                        AppraisalGoalSettingDetailCode = appraisalGoalSettingDetailCode,
                        Approved = departmentObjectives.Count == 0 ? 0 : (float)Math.Round(departmentObjectives.Count(o => o.Approved == (byte)ApproveStatus.Approved) * 100d / departmentObjectives.Count, 2)
                    };
                }).ToList();
        }

        /// <summary>
        /// Marks the setting as sent to its employees and mails them the start of the appraisal.
        /// </summary>
        public void SendMail(int appraisalGoalObjectiveCode, int actionBy)
        {
            // The parameter is matched against AppraisalSettingCode. Evaluation is included
            // because GetEmailTemplate reads its names.
            var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetAllQueryable()
                .Include(p => p.Evaluation)
                .FirstOrDefault(p => p.AppraisalSettingCode == appraisalGoalObjectiveCode);
            // An unknown code stops the method before anything is updated or mailed.
            if (appraisalSetting == null)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);

            // The sent flag is written before recipients are collected, so a setting whose periods
            // have no matching users is still marked as sent without any mail.
            _unitOfWork.AppraisalEmployeeperiodRepo.UpdateSentToEmployees(appraisalSetting.AppraisalSettingCode, actionBy);

            // Employees are reached through each period's sub-evaluations. Distinct keeps an
            // employee with several sub-evaluations to a single entry.
            var employeeCodes = _unitOfWork.AppraisalEmployeeperiodRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingCode == appraisalSetting.AppraisalSettingCode)
                .SelectMany(p => p.AppraisalEmployeeSubEvaluations.Select(e => e.EmployeeCode))
                .Distinct()
                .ToList();
            // Users without an employee code are filtered out first, which is why
            // EmployeeCode.Value is read without a null check in the projection.
            var employees = _unitOfWork.SecurityUserRepo.GetAllQueryable()
                .Where(p => p.EmployeeCode != null && employeeCodes.Contains(p.EmployeeCode.Value))
                .Select(p => new EmployeeDto
                {
                    EMail = p.Email,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    EmployeeCode = p.EmployeeCode.Value
                })
                .ToList();
            // The helper is called only when at least one user was found. It receives the filled
            // template, the acting user, the setting code and the employee evaluation page path.
            if (employees.Count > 0)
            {
                Helper.PMSHelper.SendMail(_unitOfWork, GetEmailTemplate(appraisalSetting), actionBy, employees, SendMailData, appraisalSetting.AppraisalSettingCode, true, "/PMS/EmployeeEvaluation/Index");
            }
        }

        public List<MonitorObjectiveDto> GetDepartmentObjectives(int appraisalGoalSettingDetailCode, string departmentCode, int appraisalSettingCode)
        {
            // All three filters must match: the goal detail, the department and the setting
            // reached through the goal setting. ApproveStatus carries the raw Approved byte.
            return _unitOfWork.AppraisalGoalObjectiveDetailRepo.GetAllQueryable().Where(p => p.AppraisalGoalObjective.AppraisalGoalSettingDetailCode == appraisalGoalSettingDetailCode)
                        .Where(p => p.AppraisalGoalObjective.DepartmentCode == departmentCode)
                        .Where(p => p.AppraisalGoalObjective.AppraisalGoalSettingDetail.AppraisalGoalSetting.AppraisalSettingCode == appraisalSettingCode)
                        .Select(p=> new MonitorObjectiveDto(){
                            ObjectiveName = HeaderDataProperties.IsArabicLanguage? p.Objective.Arabic_Name : p.Objective.Name,
                            AppraisalGoalObjectiveCode = p.AppraisalGoalObjectiveCode,
                            AppraisalGoalObjectiveDetailCode = p.AppraisalGoalObjectiveDetailCode,
                            EvaluationName = HeaderDataProperties.IsArabicLanguage ? p.Evaluation.Arabic_Name : p.Evaluation.Name,
                            MeasureToolName = HeaderDataProperties.IsArabicLanguage ? p.MeasureTool.Arabic_Name : p.MeasureTool.Name,
                            Weight = p.Weight,
                            Target = p.Target,
                            ApproveStatus = p.Approved

                        })
                        .ToList();
        }
        
        /// <summary>
        /// Lists the KPI rows of one objective detail. Names follow the current language and are
        /// evaluated per row in the database query.
        /// </summary>
        public List<MonitorObjectiveKPIDto> GetObjectiveKPIs(int appraisalGoalObjectiveDetailCode)
        {
            return _unitOfWork.AppraisalGoalObjectiveKPIRepo.GetAllQueryable()
                                                .Where(p => p.AppraisalGoalObjectiveDetailCode == appraisalGoalObjectiveDetailCode)
                                                .Select(p => new MonitorObjectiveKPIDto
                                                {
                                                    KPIElementName = HeaderDataProperties.IsArabicLanguage ? p.KPIElement.Arabic_Name : p.KPIElement.Name,
                                                    MeasureToolName = HeaderDataProperties.IsArabicLanguage ? p.MeasureTool.Arabic_Name : p.MeasureTool.Name,
                                                    AppraisalGoalObjectiveDetailCode = p.AppraisalGoalObjectiveDetailCode,
                                                    AppraisalGoalObjectiveKPICode = p.AppraisalGoalObjectiveKPICode,
                                                    KPIElementCode = p.KPIElementCode,
                                                    Weight = p.Weight,
                                                    Target = p.Target
                                                }).ToList();
        }
        /// <summary>
        /// Weight falls back to 0 when the employee KPI has none. Target, Maximum and Minimum are
        /// copied as stored.
        /// </summary>
        public List<MonitorGetKPIEmployeeDto> GetKPIEmployees(int appraisalGoalObjectiveDetailCode, int kPIElementCode)
        {
            var resultData = _unitOfWork.AppraisalEmployeeKPIRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalObjectiveDetailCode == appraisalGoalObjectiveDetailCode)
                .Where(p => p.KPIElementCode == kPIElementCode)
                .Select(p => new MonitorGetKPIEmployeeDto
                {
                    EmployeeCode = p.AppraisalEmployeeSubEvaluation.EmployeeCode,
                    Weight = p.Weight.GetValueOrDefault(),
                    Target = p.Target,
                    Maximum = p.Maximum,
                    Minimum = p.Minimum

                }).ToList();

            // One code is collected per KPI row, so an employee may appear more than once.
            var employeeCode = resultData.Select(p=> p.EmployeeCode).ToList();

            if (employeeCode != null && employeeCode.Count > 0)
            {
                // Names and positions for all employees are fetched in one call, in the current
                // language, rather than once per row.
                var employeeNamespositionName = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(employeeCode, HeaderDataProperties.CurrentLanguage);

                foreach (var item in resultData)
                {
                    // Each row takes the first name record with the same employee code.
                    var data = employeeNamespositionName.Where(p=> p.EmployeeCode == item.EmployeeCode).FirstOrDefault();
                    item.EmployeeName = data.EmployeeName;
                    item.PositionName = data.PositionName;
                }
            }

            return resultData;
        }
        /// <summary>
        /// Lists every appraisal setting. The label is the evaluation name in the current language,
        /// an underscore, then PYear.
        /// </summary>
        public List<MonitorAppraisalSettingListDto> GetAppraisalSettingList()
        {
            // IsSentToEmployee is true when any employee period of the setting has been flagged by
            // UpdateSentToEmployees in SendMail.
            var result = _unitOfWork.AppraisalSettingRepo.GetAllQueryable()
                                        .Select(p => new MonitorAppraisalSettingListDto
                                        {
                                            AppraisalSettingCode = p.AppraisalSettingCode,
                                            EvaluationName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.Evaluation.Arabic_Name + "_"+ p.PYear : p.Evaluation.Name+"_"+p.PYear,
                                            IsSentToEmployee = _unitOfWork.AppraisalEmployeeperiodRepo.GetAllQueryable().Any(x=> x.AppraisalSettingCode == p.AppraisalSettingCode && x.IsSentToEmployee)
                                        }).ToList();

            if(result == null || !result.Any())
            {
                return new List<MonitorAppraisalSettingListDto>();
            }
            return result;
        }

        /// <summary>
        /// Loads the stored template, maps it to a DTO and renders its body with the setting's
        /// evaluation names and year. The caller must have loaded Evaluation.
        /// </summary>
        private EmailTemplateDto GetEmailTemplate(AppraisalSetting appraisalSetting)
        {
            var emailTemplate = _unitOfWork.PerformanceSysCommonRepo.GetEmailTemplate(489);
            var resultDto = _mapper.Map<EmailTemplateDto>(emailTemplate);

            MonitorEmployeesKPIFields MonitorEmployeesKPIFields = new MonitorEmployeesKPIFields();
            MonitorEmployeesKPIFields.Name = appraisalSetting.Evaluation.Name;
            MonitorEmployeesKPIFields.Arabic_Name = appraisalSetting.Evaluation.Arabic_Name;
            MonitorEmployeesKPIFields.PYear = appraisalSetting.PYear.ToString();


            // Both the English and the Arabic evaluation name are supplied, so the template body
            // can use either.
            resultDto.Body = resultDto.Body.RazorParse(MonitorEmployeesKPIFields);

            return resultDto;
        }

    }
}
