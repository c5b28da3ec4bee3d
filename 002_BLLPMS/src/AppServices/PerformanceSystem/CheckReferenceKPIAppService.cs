/*
 * Serves the screen where KPI results that allow a reference check are reviewed and entered.
 * GetAllSearch lists the employee KPI rows the calling user may evaluate: the row's KPI element
 * must allow this user's user type, and the list can be narrowed to one appraisal setting.
 * SaveCheckReferenceKPI loads the targeted rows and rejects any code that has no row.
 * CheckResultValidation then checks every result against its row's stored minimum and maximum
 * before any row is changed, so one bad result leaves all rows untouched. The caller should set
 * LogData first, because saving hands it to the unit of work.
 */
namespace BLL.PMS.AppServices.PerformanceSystem
{
    using AutoMapper;
    using BLL.PMS._IAppServices;
    using BLL.PMS._IAppServices.PerformanceSystem;
    using DAL.PMS;
    using DAL.PMS.Entities.PerformanceSystem;
    using Models.PMS.PerformanceSystem;
    using Models.PMS.Resource;
    using SharedKernel.Global.Entities;
    using SharedKernel.PMS;
    using DALTATO.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class CheckReferenceKPIAppService : ICheckReferenceKPIAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Audit context that SaveCheckReferenceKPI copies onto the unit of work before it makes
        /// any change.
        /// </summary>
        public LogData LogData { get; set; }
        public CheckReferenceKPIAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public List<CheckReferenceKPIGridDto> GetAllSearch(int? appraisalSettingCode, int actionBy)
        {
            // The null-conditional keeps an unknown user from throwing here; the user type used in
            // the filter below is then null.
            var userTypeCode = _unitOfWork.SecurityUserRepo.GetById(actionBy)?.UserTypeCode;
            var isArabic = HeaderDataProperties.IsArabicLanguage;
            // The projection up to the first ToList runs as one query, with Arabic or default
            // names picked once from the request header. Employee names are filled in afterwards
            // in memory, with one name lookup for each returned row.
            return _unitOfWork.AppraisalEmployeeKPIRepo.GetAllQueryable()
                .Where(p => p.KPIElement.ISEnableReferenceRequest && p.KPIElement.KPIElementUserType.Any(u => u.UserTypeCode == userTypeCode))
                .Where(p => appraisalSettingCode == null || p.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode)
                .Select(p => new CheckReferenceKPIGridDto
                {
                    AppraisalEmployeeKPICode = p.AppraisalEmployeeKPICode,
                    ObjectiveName = isArabic ? p.AppraisalGoalObjectiveDetail.Objective.Arabic_Name : p.AppraisalGoalObjectiveDetail.Objective.Name,
                    ObjectiveWeight = p.AppraisalGoalObjectiveDetail.Weight,
                    KPIElementName = isArabic ? p.KPIElement.Arabic_Name : p.KPIElement.Name,
                    EmployeeCode = p.AppraisalEmployeeSubEvaluation.EmployeeCode,
                    AppraisalSettingName = isArabic ? p.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSetting.Evaluation.Arabic_Name : p.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSetting.Evaluation.Name,
                    PeriodName = isArabic ? p.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingPeriod.Arabic_Name : p.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingPeriod.Name,
                    SubEvaluationName = isArabic ? p.AppraisalEmployeeSubEvaluation.SubEvaluation.Arabic_Name : p.AppraisalEmployeeSubEvaluation.SubEvaluation.Name,
                    Target = p.Target,
                    Maximum = p.Maximum,
                    Minimum = p.Minimum,
                    Weight = p.Weight,
                    Result = p.Result
                }).ToList()
                .Select(p =>
                {
                    var emp = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(new List<int> { p.EmployeeCode }, HeaderDataProperties.CurrentLanguage).FirstOrDefault();
                    // `with` copies the grid record and changes only EmployeeName; if no employee
                    // info comes back, the name stays null.
                    return p with { EmployeeName = emp?.EmployeeName };
                }).ToList();
        }

        public void SaveCheckReferenceKPI(List<CheckReferenceKPIAddDto> referenceKPIAddList, int actionBy, DateTime dateTime)
        {
            _unitOfWork.LogData = LogData;
            var codes = referenceKPIAddList.Select(p => p.AppraisalEmployeeKPICode).ToList();
            var listEntities = _unitOfWork.AppraisalEmployeeKPIRepo.GetAllQueryable()
                .Where(p => codes.Contains(p.AppraisalEmployeeKPICode)).ToList();
            // The count is compared with the distinct request codes, so a duplicated code still
            // passes, while any code with no row throws. For example, codes [7, 7, 9] with rows 7
            // and 9 found gives 2 == 2, which passes.
            if (listEntities.Count != codes.Distinct().Count())
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            CheckResultValidation(referenceKPIAddList, listEntities);
            // Each row is changed in memory and passed to the repository, and nothing is stored
            // until the single Commit. A code that is repeated in the request is applied twice, so
            // the result of its last item is the one that remains.
            foreach (var item in referenceKPIAddList)
            {
                var entity = listEntities.First(p => p.AppraisalEmployeeKPICode == item.AppraisalEmployeeKPICode);
                entity.Result = item.Result;
                entity.EvaluatedBy = actionBy;
                entity.EvaluationData = dateTime;
                _unitOfWork.AppraisalEmployeeKPIRepo.UpdateCheckReferenceResult(entity);
            }
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Both bounds are inclusive. With Minimum 0 and Maximum 100, a result of 100 passes and
        /// 100.5 throws. The first out-of-range item aborts the whole save.
        /// </summary>
        private static void CheckResultValidation(List<CheckReferenceKPIAddDto> referenceKPIAddList, List<AppraisalEmployeeKPI> listEntities)
        {
              foreach (var item in referenceKPIAddList)
            {
               var itemResult = listEntities.Where(p=>p.AppraisalEmployeeKPICode == item.AppraisalEmployeeKPICode).FirstOrDefault();
               if (item.Result>itemResult.Maximum || item.Result < itemResult.Minimum)
                {
                    throw new CustomException(PerformanceSystemCommonRes.MsgResultNotGraterThanMaxOrNotLessThanMin);
                }
            }
        }
    }
}
