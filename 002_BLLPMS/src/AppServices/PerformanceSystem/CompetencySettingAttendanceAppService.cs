/*
 * Loads and saves the attendance rule rows attached to one competency setting. GetById returns the
 * stored rows when there are any. Otherwise it builds a blank template with one row per appraisal
 * period that has competency dates. Save matches a submitted list against the stored rows by key:
 * it removes rows that are no longer listed, edits the listed stored rows and adds the new ones.
 * It then commits everything with one Commit call. LogData must be set on the service before Save
 * runs, because Save hands it to the unit of work before any change is made.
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
    public class CompetencySettingAttendanceAppService : ICompetencySettingAttendanceAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }
        public CompetencySettingAttendanceAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// A template row has no CompetencySettingAttendanceCode, so it keeps the default 0, and
        /// Save will treat it as a new row to insert.
        /// </summary>
        public CompetencySettingAttendanceByIdMasterDto GetById(int competencySettingCode)
        {
            // ToList never returns null, so the Count == 0 test is the one that decides between
            // the template branch and the stored-rows branch.
            var competencySettingAttendanceList = _unitOfWork.CompetencySettingAttendanceRepo.GetAllQueryable().Where(p => p.CompetencySettingCode == competencySettingCode).ToList();
            if (competencySettingAttendanceList == null || competencySettingAttendanceList.Count == 0)
            {
                var competencyType = _unitOfWork.CompetencySettingRepo.GetAllQueryable().Where(p => p.CompetencySettingCode == competencySettingCode).FirstOrDefault();
                // A period is kept if at least one competency date is set; for example, a period
                // with a from date and no to date still produces a template row.
                var appraisalPeriodList = _unitOfWork.AppraisalSettingPeriodDetailRepo.GetAllQueryable().Where(p => p.AppraisalSettingDetailCode == competencyType.AppraisalSettingDetailCode).
                Where(p => p.CompetencyFromDate != null || p.CompetencyToDate != null).AsQueryable();

                // Template rows fill in only the setting code, the period code and the period
                // name. The rule type, points and calculation dates are left at their defaults for
                // the user to enter.
                CompetencySettingAttendanceByIdMasterDto model = new CompetencySettingAttendanceByIdMasterDto()
                {
                    CompetencyTypeName = HeaderDataProperties.IsArabicLanguage ? competencyType.CompetencyType.Arabic_Name : competencyType.CompetencyType.Name,
                    CompetencySettingAttendances = appraisalPeriodList.Select(p => new CompetencySettingAttendanceByIdDto
                    {
                        CompetencySettingCode = competencySettingCode,
                        PeriodCode = p.AppraisalSettingPeriodCode,
                        PeriodName = HeaderDataProperties.IsArabicLanguage ? p.AppraisalSettingPeriod.Arabic_Name : p.AppraisalSettingPeriod.Name,

                    }).ToList()


                };

                return model;
            }
            else
            {
                // All rows share the same CompetencySettingCode, so the competency type name is
                // read once from the first row's setting.
                var model = new CompetencySettingAttendanceByIdMasterDto()
                {
                    CompetencyTypeName = HeaderDataProperties.IsArabicLanguage ? competencySettingAttendanceList.FirstOrDefault().AppraisalCompetencySetting.CompetencyType.Arabic_Name
                    : competencySettingAttendanceList.FirstOrDefault().AppraisalCompetencySetting.CompetencyType.Name,
                    CompetencySettingAttendances = competencySettingAttendanceList.Select(p => new CompetencySettingAttendanceByIdDto
                    {
                        CompetencySettingAttendanceCode = p.CompetencySettingAttendanceCode,
                        CompetencySettingCode = p.CompetencySettingCode,
                        PeriodCode = p.PeriodCode,
                        PeriodName = HeaderDataProperties.IsArabicLanguage ? p.AppraisalSettingPeriod.Arabic_Name : p.AppraisalSettingPeriod.Name,
                        AttendanceRuleTypeCode = p.AttendanceRuleTypeCode,
                        AttendancePoint = p.AttendancePoint,
                        ClaculateFromDate = p.ClaculateFromDate,
                        CalculateToDate = p.CalculateToDate
                    }).ToList()
                };

                return model;
            }
        }

        /// <summary>
        /// The whole batch is tied to the setting code of the first item, so every item is expected
        /// to share that code. A CompetencySettingAttendanceCode greater than 0 marks an existing
        /// row, and 0 marks a new one.
        /// </summary>
        public void Save(List<CompetencySettingAttendanceDto> modelList)
        {
            _unitOfWork.LogData = LogData;
            var entityList = _mapper.Map<List<CompetencySettingAttendance>>(modelList);

            var competencySettingAttendanceList = _unitOfWork.CompetencySettingAttendanceRepo.GetAllQueryable().Where(p => p.CompetencySettingCode == modelList.FirstOrDefault().CompetencySettingCode).ToList();
            if (competencySettingAttendanceList != null && competencySettingAttendanceList.Count != 0)
            {
                // Stored rows whose codes are missing from the submitted list are deleted. For
                // example, if the stored codes are 5, 6 and 7 and the submitted codes are 5, 7 and
                // 0, then 6 is removed, 5 and 7 are edited, and the 0 row is added.
                var entityCompetencySettingAttendanceCodeList = entityList.Where(p => p.CompetencySettingAttendanceCode > 0).Select(p => p.CompetencySettingAttendanceCode).ToList();
                var recordToRemove = competencySettingAttendanceList.Where(p => !entityCompetencySettingAttendanceCodeList.Contains(p.CompetencySettingAttendanceCode)).ToList();
                if (recordToRemove != null && recordToRemove.Any())
                {
                    foreach (var item in recordToRemove)
                    {
                        _unitOfWork.CompetencySettingAttendanceRepo.Remove(item);
                    }
                }

                // Removal and editing happen only inside this branch. When nothing is stored yet
                // for the setting, submitted rows with a code above 0 are neither edited nor
                // removed.
                var recordToEdit = entityList.Where(p => p.CompetencySettingAttendanceCode > 0).ToList();
                if (recordToEdit != null && recordToEdit.Any())
                {
                    foreach (var item in recordToEdit)
                    {
                        _unitOfWork.CompetencySettingAttendanceRepo.Edit(item.CompetencySettingAttendanceCode, item);
                    }
                }
            }

            // Inserting runs whatever the stored state is, so the first save of a template inserts
            // every row it contains.
            var recordToAdd = entityList.Where(p => p.CompetencySettingAttendanceCode == 0).ToList();
            if (recordToAdd != null && recordToAdd.Any())
            {
                _unitOfWork.CompetencySettingAttendanceRepo.AddRange(recordToAdd);
            }

            // Removes, edits and adds are all submitted together by this single Commit call.
            _unitOfWork.Commit();
        }
    }
}
