/*
 * Reads, lists, saves, removes and looks up attendance point setups through a shared unit of work,
 * converting between entities and DTOs with AutoMapper. GetById loads the setup, attaches each
 * child collection by filtering on the setup code, and maps the result. It then flattens the DTO
 * for editing: missing-fingerprint codes 1 and 2 fill the Entry and Exit fields, short and late
 * rows are split by TypeCode, and a zero-valued penalty row is added for each listed penalty not
 * yet present. Save reverses the split, stamps the parent code on the children, validates, then
 * adds or edits and commits.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Models.PMS.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using  Models.PMS.Appraisal.Resources;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DALTATO.Exceptions;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;


namespace BLL.PMS.AppServices.Appraisal
{
    public class AttendancePointSetupAppService : IAttendancePointSetupAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public LogData LogData { get; set; }

        public AttendancePointSetupAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public AttendancePointSetupDto GetById(int id)
        {
            var data = _unitOfWork.AttendancePointSetupRepo.GetById(id);
            // Each child list is fetched by filtering the whole repository query on
            // AttendancePointSetupCode. The assignments dereference data, so a setup must exist
            // for id.
            data.AttendancePointVacations = _unitOfWork.AttendancePointVacationRepo.GetAll().Where(p => p.AttendancePointSetupCode == id).ToList();
            data.AttendancePointTimePermissions = _unitOfWork.AttendancePointTimePermissionRepo.GetAll().Where(p => p.AttendancePointSetupCode == id).ToList();
            data.AttendancePointPenalties = _unitOfWork.AttendancePointPenaltyRepo.GetAll().Where(p => p.AttendancePointSetupCode == id).ToList();


             data.AttendancePointMissingFingerprints = _unitOfWork.AttendancePointMissingFingerprintRepo.GetAll().Where(p => p.AttendancePointSetupCode == id).ToList(); 

            data.AttendancePointShortAndLate = _unitOfWork.AttendancePointShortAndLateRepo.GetAll().Where(p => p.AttendancePointSetupCode == id).ToList();


            var newModel = _mapper.Map<AttendancePointSetup, AttendancePointSetupDto>(data);

            // Only the first row with code 1 is used for the Entry fields and the first with code
            // 2 for the Exit fields. When no such row exists, those DTO fields keep whatever the
            // mapper gave them.
            var MissingFingerprint = newModel.AttendancePointMissingFingerprints.FirstOrDefault(p => p.MissingFingerprintCode == 1);
            if (MissingFingerprint != null)
            {
                newModel.PointMissingFingerEntry = MissingFingerprint.Points;
                newModel.ExemptionMissingFingerEntry = MissingFingerprint.Exemption;
            }

            var MissingFingerprint2 = newModel.AttendancePointMissingFingerprints.FirstOrDefault(p => p.MissingFingerprintCode == 2);
            if (MissingFingerprint2 != null)
            {
                newModel.PointMissingFingerExit = MissingFingerprint2.Points;
                newModel.ExemptionMissingFingerExit = MissingFingerprint2.Exemption;
            }

            // TypeCode 2 rows go to the short list and TypeCode 1 rows to the late list, the same
            // codes Save stamps back on. A row with any other TypeCode appears in neither list.
            if (newModel.AttendancePointShortAndLate != null)
            {
                newModel.AttendancePointShortList = newModel.AttendancePointShortAndLate.Where(p => p.TypeCode == 2).ToList();
                newModel.AttendancePointLateList = newModel.AttendancePointShortAndLate.Where(p => p.TypeCode == 1).ToList();
            }

            // ----حل مشكل  الجزأ المخصص  لاضافة انواع الجزأ بدون حفظ وبكون تلقائي مع الايدي الخاص بالسجل القاعدة ----
            // قائمة بكودات الجزاءات الموجودة
            var existingPenaltyCodes = newModel.AttendancePointPenalties.Select(x => x.PenaltyCode).ToList();

            // جلب جميع الجزاءات التي لا توجد مع هذا السجل
            var allPenaltyCodes = _unitOfWork.PenaltiesListRepo.GetPenalitiesList();
            // GetPenalitiesList is a List, so RemoveAll trims it in place. For example, existing
            // codes {3, 5} and listed codes {1, 3, 5, 7} leave {1, 7}, and two zero rows with
            // codes 1 and 7 are appended below. The appended rows carry setup and row codes of 0.
            allPenaltyCodes.RemoveAll(x => existingPenaltyCodes.Contains(x.PenaltyCode));

            // إضافة الجزاءات الناقصة
            newModel.AttendancePointPenalties.AddRange(
                allPenaltyCodes.Select(x => x.PenaltyCode).ToList().Select(code => new AttendancePointPenaltyDto()
                {
                    PenaltyCode = code,
                    Exemption = 0,
                    Points = 0,
                    AttendancePointPenaltyCode = 0,
                    AttendancePointSetupCode = 0
                })
            );
            return newModel;
        }

        /// <summary>
        /// Gives a new setup one row per listed penalty with zero points and zero exemption.
        /// </summary>
        public List<AttendancePointPenaltyDto> GetPointPenalties()
        {
            var penalities = _unitOfWork.PenaltiesListRepo.GetPenalitiesList();

            return penalities.Select(x => new AttendancePointPenaltyDto()
            {
                PenaltyCode = x.PenaltyCode,
                Points = 0,
                Exemption = 0
            }).ToList();
        }

        public PagingResult<AttendancePointSetupDto> GetAll(QuickSearchDto search)
        {
            var query = _unitOfWork.AttendancePointSetupRepo.GetAll();

            // Filtering applies only when quick search is on and the text is non-empty. Otherwise
            // every setup is passed to paging.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = ApplayQuickSearch(search, query);
            }

            var data = query.ToPagingResult(search.PagingRequest);
            return _mapper.Map<PagingResult<AttendancePointSetup>, PagingResult<AttendancePointSetupDto>>(data);
        }


        private IQueryable<AttendancePointSetup> ApplayQuickSearch(QuickSearchDto search, IQueryable<AttendancePointSetup> query)
        {

            // A record matches when either the Arabic or the other name contains the search text.
            query = query.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch));

            return query;
        }


        /// <summary>
        /// An id of 0 adds a new record and any other id edits one. The return value is the commit
        /// result, and the model receives the entity's key afterwards.
        /// </summary>
        public int Save(AttendancePointSetupDto model, int id = 0)
        {
            // Short and late rows are tagged with their TypeCode and merged into the single
            // collection that gets mapped. AttendancePointShortAndLate must therefore be non-null
            // whenever either list is supplied.
            if (model.AttendancePointShortList != null)
            {
                model.AttendancePointShortList.ForEach(p => { p.TypeCode = 2; });
                model.AttendancePointShortAndLate.AddRange(model.AttendancePointShortList);
            }

            if (model.AttendancePointLateList != null)
            {
                model.AttendancePointLateList.ForEach(p => { p.TypeCode = 1; });
                model.AttendancePointShortAndLate.AddRange(model.AttendancePointLateList);
            }


            // Children are stamped with the parent code only when the model already has one.
            // Otherwise they are left as sent.
            if (model.AttendancePointSetupCode.HasValue)
            {
                model.AttendancePointVacations.ForEach(p => { p.AttendancePointSetupCode = model.AttendancePointSetupCode.GetValueOrDefault(); });
                model.AttendancePointTimePermissions.ForEach(p => { p.AttendancePointSetupCode = model.AttendancePointSetupCode.GetValueOrDefault(); });
                model.AttendancePointPenalties.ForEach(p => { p.AttendancePointSetupCode = model.AttendancePointSetupCode.GetValueOrDefault(); });
                model.AttendancePointShortAndLate.ForEach(p => { p.AttendancePointSetupCode = model.AttendancePointSetupCode.GetValueOrDefault(); });
                model.AttendancePointMissingFingerprints.ForEach(p => { p.AttendancePointSetupCode = model.AttendancePointSetupCode.GetValueOrDefault(); });
            }

            // Both checks run before mapping and before any repository call, so a thrown
            // CustomException leaves nothing added or edited. By then the short and late rows have
            // already been merged into the model.
            CheckDuplicateMinuts(model);
            CheckDuplicateTyps(model);

            var data = _mapper.Map<AttendancePointSetupDto, AttendancePointSetup>(model);

            int saveResult = 0;
            if (id == 0)
            {
                _unitOfWork.AttendancePointSetupRepo.Add(data);
                saveResult = _unitOfWork.Commit();
            }
            else
            {
                _unitOfWork.AttendancePointSetupRepo.Edit(data);
                saveResult = _unitOfWork.Commit();
                // An edit that changes no rows commits 0. It is reported as 1 so that an unchanged
                // save still returns a non-zero result.
                if (saveResult == 0)
                {
                    saveResult = 1;
                }
            }
            // Copies the key the entity holds after Commit back into the DTO.
            model.AttendancePointSetupCode = data.AttendancePointSetupCode;
            return saveResult;
        }

        public int Remove(int id)
        {
            // Deletion is refused with a CustomException while any evaluation type category still
            // references this setup code.
            var isUsed = _unitOfWork.EvaluationTypeCategoryRepo.GetAll().Any(p => p.AttendancePointSetupCode == id);
            if (isUsed)
            {
                throw new CustomException(AppraisalRes.AttendancePointSetupAttendancePointSetupIsUsedInEvaluation);
            }
            // If no check fails, the record is loaded by id and removed, and the commit result is
            // returned.
            var sys = _unitOfWork.AttendancePointSetupRepo.GetById(id);
            _unitOfWork.AttendancePointSetupRepo.Remove(sys);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Returns only active setups, projected to their code and two names, so no child lists are
        /// filled.
        /// </summary>
        public IList<AttendancePointSetupDto> GetAttendancePoint()
        {
            return _unitOfWork
                .AttendancePointSetupRepo
                .GetAll()
                .Where(p => p.IsActive == true  )
                .Select(p => new AttendancePointSetupDto()
                {
                    AttendancePointSetupCode = p.AttendancePointSetupCode,
                    Arabic_Name = p.Arabic_Name,
                    Name = p.Name,
                })
                .ToList();
        }
        /// <summary>
        /// For each row, the count includes every row in the same list whose range touches or
        /// overlaps it. The row always matches itself through equal MinuteFrom, so a count above 1
        /// means a conflict. Shared endpoints count as a conflict: late rows 0–10 and 10–20 give
        /// row 0–10 a count of 2 because 10 equals 10, and the check throws. Rows 0–10 and 11–20
        /// each count 1 and pass.
        /// </summary>
        private static void CheckDuplicateMinuts(AttendancePointSetupDto model)
        {
            if (model.AttendancePointLateList != null)
            {
                foreach (var pointLate in model.AttendancePointLateList)
                {
                    if (model.AttendancePointLateList.Count(p =>
                            p.MinuteFrom == pointLate.MinuteFrom ||
                            p.MinuteTo == pointLate.MinuteFrom ||
                            (p.MinuteFrom < pointLate.MinuteFrom && p.MinuteTo > pointLate.MinuteFrom) ||
                            p.MinuteTo == pointLate.MinuteTo ||
                            p.MinuteFrom == pointLate.MinuteTo ||
                            (p.MinuteFrom < pointLate.MinuteTo && p.MinuteTo > pointLate.MinuteTo) ||
                            (p.MinuteFrom >= pointLate.MinuteFrom && p.MinuteFrom <= pointLate.MinuteTo) ||
                            (p.MinuteTo >= pointLate.MinuteFrom && p.MinuteTo <= pointLate.MinuteTo)) > 1)
                        throw new CustomException(AppraisalRes.AttendancePointSetupMsgOverlappingMinutesAreNotAllowedOnLate);
                }
            }

            // The short list is checked the same way but separately, so a short range may equal a
            // late range.
            if (model.AttendancePointShortList != null)
            {
                foreach (var pointLate in model.AttendancePointShortList)
                {
                    if (model.AttendancePointShortList.Count(p =>
                            p.MinuteFrom == pointLate.MinuteFrom ||
                            p.MinuteTo == pointLate.MinuteFrom ||
                            (p.MinuteFrom < pointLate.MinuteFrom && p.MinuteTo > pointLate.MinuteFrom) ||
                            p.MinuteTo == pointLate.MinuteTo ||
                            p.MinuteFrom == pointLate.MinuteTo ||
                            (p.MinuteFrom < pointLate.MinuteTo && p.MinuteTo > pointLate.MinuteTo) ||
                            (p.MinuteFrom >= pointLate.MinuteFrom && p.MinuteFrom <= pointLate.MinuteTo) ||
                            (p.MinuteTo >= pointLate.MinuteFrom && p.MinuteTo <= pointLate.MinuteTo)) > 1)
                        throw new CustomException(AppraisalRes.AttendancePointSetupMsgOverlappingMinutesAreNotAllowedOnShort);
                }
            }
        }

        /// <summary>
        /// The vacation, time permission and penalty lists are checked in that order, and each must
        /// hold no repeated code. The first list that fails throws. For example, vacation ids [4,
        /// 4, 7] give a count of 3 against 2 distinct values, so the check throws. Each list must
        /// be non-null, since Select is called on it directly. A model from GetById holds each
        /// penalty code at most once because padding adds only the missing codes.
        /// </summary>
        private static void CheckDuplicateTyps(AttendancePointSetupDto model)
        {
            var VacationsList = model.AttendancePointVacations.Select(p => p.VacationTypeId).ToList();
            var distinct = VacationsList.Distinct();
            if (VacationsList.Count != distinct.Count())
            {
                throw new CustomException(AppraisalRes.AttendancePointSetupVacationTypeValidate);
            }

            var ListTimePermissions = model.AttendancePointTimePermissions.Select(p => p.TimePermissionCode).ToList();
            var distincts = ListTimePermissions.Distinct();
            if (ListTimePermissions.Count != distincts.Count())
            {
                throw new CustomException(AppraisalRes.AttendancePointSetupTimePermissionTypeValidate);
            }

            var ListPenalties = model.AttendancePointPenalties.Select(p => p.PenaltyCode).ToList();
            var distinctsPenalties = ListPenalties.Distinct();
            if (ListPenalties.Count != distinctsPenalties.Count())
            {
                throw new CustomException(AppraisalRes.AttendancePointSetupPenaltyTypeValidate);
            }
        }

    }
}
