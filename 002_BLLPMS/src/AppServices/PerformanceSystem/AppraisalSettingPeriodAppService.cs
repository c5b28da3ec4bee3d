/*
 * Serves appraisal setting periods, where each period belongs to an appraisal setting and holds
 * details that link one setting detail to optional KPI and competency date ranges. Read methods
 * load periods through the unit of work's repositories and project them into DTOs, choosing Arabic
 * or default names from the current request language. Add and Edit first reject a priority already
 * used in the same appraisal setting, then map the DTO to an entity and copy each detail's
 * SubEvaluationCode from its setting detail before committing. Every write method hands LogData to
 * the unit of work before it changes anything.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global;
using SharedKernel.PMS;
using System;
using System.Collections.Generic;
using System.Linq;
using Exceptions = DALTATO.Exceptions;

namespace BLL.PMS.AppServices.PerformanceSystem
{
        public class AppraisalSettingPeriodAppService : IAppraisalSettingPeriodAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Set by the caller and copied onto the unit of work at the start of Remove, Add and Edit,
        /// so it must be assigned before those calls.
        /// </summary>
        public LogData LogData { get; set; }

        public AppraisalSettingPeriodAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<AppraisalSettingPeriodGridDto> GetAppraisalSettingPeriodGrid(int appraisalSettingCode)
        {
            // The query is materialized before Select, so the language check and the date helpers
            // run in memory. SubEvaluationsCount counts details with at least one from-date: of
            // three details with KPI start only, no dates, and both starts, two are counted.
            var result = _unitOfWork.AppraisalSettingPeriodRepo.GetAppraisalSettingPeriodGrid(appraisalSettingCode)
                .ToList().Select(p => new AppraisalSettingPeriodGridDto
                {
                    AppraisalSettingPeriodCode = p.AppraisalSettingPeriodCode,
                    Name = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.Arabic_Name : p.Name,
                    SubEvaluationsCount = p.AppraisalSettingPeriodDetails
                        .Where(d => d.KPIFromDate.HasValue || d.CompetencyFromDate.HasValue).Count(),
                    StartDate = GetStartDate(p),
                    EndDate= GEtEndDate(p),
                    Priority=p.Priority
                }).ToList();
            // An appraisal setting with no periods throws a not-exist error rather than returning
            // an empty list.
            if (result == null || !result.Any())
                throw new Exceptions.CustomException(PerformanceSystemCommonRes.NotExistdata);
            return result;
        }

        private static DateTime? GEtEndDate(AppraisalSettingPeriod p)
        {
            // The end date is the latest KPI or competency to-date across all details. If one
            // detail's KPI ends on day 10 and another's competency ends on day 20, the result is
            // day 20. It is null when no detail has a to-date.
            var allDates = p.AppraisalSettingPeriodDetails.SelectMany(d => new DateTime?[] { d.KPIToDate, d.CompetencyToDate }).Where(dt => dt.HasValue).ToList();
            return !allDates.Any()? (DateTime?)null: allDates.Max(dt => dt!.Value);
        }

        private static DateTime? GetStartDate(AppraisalSettingPeriod p)
        {
            // This mirrors the end-date rule and takes the earliest from-date of either kind,
            // again returning null when none is set.
            var allDates = p.AppraisalSettingPeriodDetails.SelectMany(d => new DateTime?[] { d.KPIFromDate, d.CompetencyFromDate }).Where(dt => dt.HasValue).ToList();

            return !allDates.Any() ? (DateTime?)null : allDates.Min(dt => dt!.Value);
        }

        /// <summary>
        /// Unlike GetDetailById, the details here also include setting details that have not been
        /// saved for this period yet.
        /// </summary>
        public AppraisalSettingPeriodByIdDto GetById(int id)
        {
            var appSettingPeriod = _unitOfWork.AppraisalSettingPeriodRepo.GetById(id);
            if (appSettingPeriod is null)
                throw new Exceptions.CustomException(PMSCommonRes.NotExistdata);
            return new AppraisalSettingPeriodByIdDto
            {
                AppraisalSettingPeriodCode = appSettingPeriod.AppraisalSettingPeriodCode,
                AppraisalSettingCode = appSettingPeriod.AppraisalSettingCode,
                Name = appSettingPeriod.Name,
                Arabic_Name = appSettingPeriod.Arabic_Name,
                Priority = appSettingPeriod.Priority,
                AppraisalSettingPeriodDetails = GetAppSettingPeriodDetailForGetById(appSettingPeriod)
            };
        }
        /// <summary>
        /// Builds the full list of detail rows for editing a period. Saved period details come
        /// first, with their codes and dates. Then every detail of the same appraisal setting that
        /// the period lacks is appended, with no period-detail code and no dates. If the setting
        /// has details 1, 2 and 3 and the period saved 1 and 3, the rows are 1 and 3 with dates,
        /// then 2 with null dates.
        /// </summary>
        public List<AppraisalSettingPeriodDetailGetByIdDto> GetAppSettingPeriodDetailForGetById(AppraisalSettingPeriod settingPeriod)
        {
            // SubEvaluation is included because the appended rows read its names after the list is
            // loaded.
            var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                .Include(p => p.SubEvaluation).Where(p => p.AppraisalSettingCode == settingPeriod.AppraisalSettingCode).ToList();
            var result = settingPeriod.AppraisalSettingPeriodDetails.Select(item => new AppraisalSettingPeriodDetailGetByIdDto
            {
                AppraisalSettingPeriodDetailCode = item.AppraisalSettingPeriodDetailCode,
                AppraisalSettingDetailCode = item.AppraisalSettingDetailCode,
                KPIFromDate = item.KPIFromDate,
                KPIToDate = item.KPIToDate,
                CompetencyFromDate = item.CompetencyFromDate,
                CompetencyToDate = item.CompetencyToDate,
                SubEvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? item.SubEvaluation.Arabic_Name
                        : item.SubEvaluation.Name
            }).ToList();
            // A set of the saved setting-detail codes lets each setting detail be checked once
            // when excluding those already on the period.
            var savedDetailCodes = settingPeriod.AppraisalSettingPeriodDetails.Select(p=>p.AppraisalSettingDetailCode).ToHashSet();
            var remainDetail = appraisalSettingDetail.Where(p=>!savedDetailCodes.Contains(p.AppraisalSettingDetailCode)).Select(p => new AppraisalSettingPeriodDetailGetByIdDto
            {
                AppraisalSettingDetailCode = p.AppraisalSettingDetailCode,
                SubEvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.SubEvaluation.Arabic_Name
                        : p.SubEvaluation.Name,
                AppraisalSettingPeriodCode = settingPeriod.AppraisalSettingPeriodCode
            }).ToList();
            result.AddRange(remainDetail);
            return result;
        }

        /// <summary>
        /// Returns only the details stored on the period, each carrying its period code, with no
        /// unsaved setting details added.
        /// </summary>
        public AppraisalSettingPeriodByIdDto GetDetailById(int id)
        {
            var appraisalSettingPeriod = _unitOfWork.AppraisalSettingPeriodRepo.GetDetails(id);
            if (appraisalSettingPeriod is null)
                throw new Exceptions.CustomException(PMSCommonRes.NotExistdata);
            return new AppraisalSettingPeriodByIdDto
            {
                AppraisalSettingPeriodCode = appraisalSettingPeriod.AppraisalSettingPeriodCode,
                AppraisalSettingCode = appraisalSettingPeriod.AppraisalSettingCode,
                Name = appraisalSettingPeriod.Name,
                Arabic_Name = appraisalSettingPeriod.Arabic_Name,
                Priority = appraisalSettingPeriod.Priority,
                AppraisalSettingPeriodDetails = appraisalSettingPeriod.AppraisalSettingPeriodDetails.Select(p => new AppraisalSettingPeriodDetailGetByIdDto
                {
                    AppraisalSettingPeriodDetailCode = p.AppraisalSettingPeriodDetailCode,
                    AppraisalSettingPeriodCode = p.AppraisalSettingPeriodCode,
                    AppraisalSettingDetailCode = p.AppraisalSettingDetailCode,
                    SubEvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.SubEvaluation.Arabic_Name :
                    p.SubEvaluation.Name,
                    KPIFromDate = p.KPIFromDate,
                    KPIToDate = p.KPIToDate,
                    CompetencyFromDate = p.CompetencyFromDate,
                    CompetencyToDate = p.CompetencyToDate
                }).ToList()
            };
        }

        /// <summary>
        /// Returns whatever the unit of work's Commit reports. A missing id throws before anything
        /// is removed.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var appSettingPeriod = _unitOfWork.AppraisalSettingPeriodRepo.GetById(id);
            if (appSettingPeriod is null)
                throw new Exceptions.CustomException(PMSCommonRes.NotExistdata);
            _unitOfWork.AppraisalSettingPeriodRepo.Remove(appSettingPeriod);
            return _unitOfWork.Commit();
        }

        public void Add(AppraisalSettingPeriodAddDto model)
        {
            _unitOfWork.LogData = LogData;
            // Priority must be unique among periods of one appraisal setting, so a new period
            // fails if any existing sibling already has the same priority.
            if (_unitOfWork.AppraisalSettingPeriodRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingCode == model.AppraisalSettingCode)
                .Any(p => p.Priority == model.Priority))
                throw new Exceptions.CustomException(PerformanceSystemCommonRes.MsgExistPriorityWithAppraisalSetting);

            var appSettingPeriod = _mapper.Map<AppraisalSettingPeriodAddDto, AppraisalSettingPeriod>(model);
            // Sub-evaluation codes are not part of the DTO mapping and are filled in from the
            // setting's details before the entity is added.
            SetSubEvaluationCodeInSave(appSettingPeriod);
            _unitOfWork.AppraisalSettingPeriodRepo.Add(appSettingPeriod);
            _unitOfWork.Commit();
        }

        public void Edit(AppraisalSettingPeriodEditDto model)
        {
            _unitOfWork.LogData = LogData;
            // The period being edited is excluded from the check, so keeping its own priority
            // passes. With period A at priority 1 and B at 2, editing B to 2 succeeds and editing
            // B to 1 throws.
            if (_unitOfWork.AppraisalSettingPeriodRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingCode == model.AppraisalSettingCode)
                .Any(p => p.Priority == model.Priority && p.AppraisalSettingPeriodCode != model.AppraisalSettingPeriodCode))
                throw new Exceptions.CustomException(PerformanceSystemCommonRes.MsgExistPriorityWithAppraisalSetting);


            var appSettingPeriod = _mapper.Map<AppraisalSettingPeriodEditDto, AppraisalSettingPeriod>(model);
            SetSubEvaluationCodeInSave(appSettingPeriod);
            // Existence is checked only after the priority check and the mapping, so a duplicate
            // priority is reported before a missing period.
            if (_unitOfWork.AppraisalSettingPeriodRepo.GetById(appSettingPeriod.AppraisalSettingPeriodCode) == null)
                throw new Exceptions.CustomException(PMSCommonRes.NotExistdata);
            _unitOfWork.AppraisalSettingPeriodRepo.Edit(appSettingPeriod);
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Looks up each period detail's setting detail among those of the entity's appraisal
        /// setting and copies its SubEvaluationCode. Each detail's AppraisalSettingDetailCode is
        /// expected to belong to that same appraisal setting.
        /// </summary>
        private void SetSubEvaluationCodeInSave(AppraisalSettingPeriod entity)
        {
            var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingCode == entity.AppraisalSettingCode).ToList();
            foreach (var item in entity.AppraisalSettingPeriodDetails)
                item.SubEvaluationCode = appraisalSettingDetail.Where(p => p.AppraisalSettingDetailCode == item.AppraisalSettingDetailCode)
                    .FirstOrDefault()!.SubEvaluationCode;
        }

        /// <summary>
        /// The language check and the projection are part of the query, so this returns every
        /// setting detail of the given appraisal setting with its sub-evaluation name in the
        /// current language.
        /// </summary>
        public List<AppraisalSettingDetailsForSavePeriodDto> GetAppraisalSettingDetailsForSavePeriod(int appraisalSettingCode)
        {
            return  _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable().Include(p=>p.SubEvaluation)
                .Where(p => p.AppraisalSettingCode == appraisalSettingCode).Select(p => new AppraisalSettingDetailsForSavePeriodDto
                {
                    AppraisalSettingDetailCode = p.AppraisalSettingDetailCode,
                    SubEvaluationName = (int)HeaderDataProperties.CurrentLanguage == (int)Languages.Arabic ? p.SubEvaluation.Arabic_Name : p.SubEvaluation.Name
                }).ToList();
        }

        /// <summary>
        /// Returns both names rather than picking one by language, and, like the grid, throws when
        /// the appraisal setting has no periods.
        /// </summary>
        public IList<AppraisalSettingPeriodListDto> GetAppraisalSettingPeriodList(int appraisalSettingCode)
        {
            var result = _unitOfWork.AppraisalSettingPeriodRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingCode == appraisalSettingCode).Select(p => new AppraisalSettingPeriodListDto
                {
                    AppraisalSettingPeriodCode = p.AppraisalSettingPeriodCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name
                }).ToList();
            if (result == null || !result.Any())
                throw new Exceptions.CustomException(PerformanceSystemCommonRes.NotExistdata);
            return result;
        }
    }
}
