/*
 * Provides the application-service operations for measure categories: listing, paged quick search,
 * lookup by id, save and remove, all through the unit of work's repositories, with AutoMapper
 * turning entities into DTOs. Every read that finds nothing throws CustomException with the
 * not-exist-data resource instead of returning an empty result. Remove and Save first copy this
 * service's LogData onto the unit of work and then commit, so whatever LogData holds at that
 * moment goes along with the commit. Two further queries serve an employee: the categories active
 * on a date that hold an assignment for that employee, and that employee's target rows for one
 * category.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using DAL.PMS;
using DAL.PMS.Entities;
using Models.PMS;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System.Linq.Expressions;

namespace BLL.PMS.AppServices
{
    public class MeasureCategoryAppService : IMeasureCategoryAppService, ILogData
    {
        #region Private Members

        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        #endregion

        #region Constructors

        public MeasureCategoryAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #endregion


        public IList<MeasureCategoryDto> GetAll()
        {
            var records = _unitOfWork.MeasureCategoryRepository.GetAll();
            // A null or empty repository result is treated the same way: both throw rather than
            // return an empty list.
            if (records == null || !records.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return _mapper.Map<IList<MeasureCategoryDto>>(records);
        }

        public DALTATO.ExtensionMethods.Paging.PagingResult<MeasureCategoryDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.MeasureCategoryRepository.GetAllQueryable();
            DateTime? dateNewFromat = null;
            // Only text in exact four-digit-year, two-digit-month, two-digit-day form parses,
            // using invariant culture, so a date search matches entry start or end dates exactly,
            // while any other text searches only the names.
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd",
      System.Globalization.DateTimeFormatInfo.InvariantInfo,
      System.Globalization.DateTimeStyles.AdjustToUniversal, out var date))
            {
                dateNewFromat = date;
            }
            // When the text is not a date, dateNewFromat stays null and the date comparisons are
            // skipped.
            var query2 = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch)
         || (dateNewFromat != null && (p.EntryStartDate == dateNewFromat || p.EntryEndDate == dateNewFromat))).AsQueryable();


            // When IsQuickSearch is false or the text is empty, WhereIf adds no filter and every
            // category is paged; otherwise a row matches if either name contains the text or, for
            // date text, either entry date equals it.
            var result = query2.ToPagingResult(search.PagingRequest);


            // An empty page, including one requested past the last page, throws instead of
            // returning zero items.
            if (result.Items == null || !result.Items.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return _mapper.Map<DALTATO.ExtensionMethods.Paging.PagingResult<MeasureCategoryDto>>(result);
        }

        public MeasureCategoryDto GetById(int id)
        {
            var result = _unitOfWork.MeasureCategoryRepository.GetById(id);
            // A missing id ends in the exception below, so callers never receive null.
            if (result != null)
            {
                return _mapper.Map<MeasureCategoryDto>(result);
            }

            throw new CustomException(PMSCommonRes.NotExistdata);
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // The record is loaded first so that an unknown id gives the not-exist-data exception
            // rather than a repository failure; the return value is Commit's result.
            var result = _unitOfWork.MeasureCategoryRepository.GetById(id);
            if (result == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            _unitOfWork.MeasureCategoryRepository.Remove(result);
            return _unitOfWork.Commit();
        }

        public int Save(MeasureCategoryDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<MeasureCategoryDto, MeasureCategory>(model);
            // An id of zero means insert; any other id updates that record, and the id argument
            // overrides whatever code the model carries.
            if (id == 0)
            {
                _unitOfWork.MeasureCategoryRepository.Add(entity);
            }
            else
            {
                entity.MeasureCategoryCode = id;
                _unitOfWork.MeasureCategoryRepository.Edit(id, entity);
            }
            var result = _unitOfWork.Commit();
            // The key is copied back after Commit so a caller that inserted can read the new code
            // from its own model.
            model.MeasureCategoryCode = entity.MeasureCategoryCode;
            return result;
        }

        public DAL.PMS.LogData LogData { get; set; }

        public IList<MeasureCategoryDto> GetMeasureCategoryByEmployee(DateTime requestDate, int employeeCode)
        {
            // Both ends of the entry window are inclusive: a category is kept when requestDate
            // falls from EntryStartDate through EntryEndDate and at least one of its settings has
            // an assignation for employeeCode.
            var records = _unitOfWork.MeasureCategoryRepository.GetAllQueryable()
                .Where(p => p.EntryStartDate <= requestDate && p.EntryEndDate >= requestDate)
                .Where(p => p.MeasureSettings.Any(s => s.MeasureSettingAssignations.Any(a => a.EmployeeCode == employeeCode)))
                .ToList();
            if (!records.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return _mapper.Map<IList<MeasureCategoryDto>>(records);
        }

        public IList<EmployeeTargetDto> GetEmployeeTarget(int employeeCode, int measureCategoryCode, string measureSettingAssignationCodes)
        {
            // The codes text is comma-separated: "4, 7,,9" becomes [4, 7, 9], null or empty gives
            // no codes and so no code filter, and a non-numeric entry makes int.Parse throw
            // FormatException.
            var codes = (measureSettingAssignationCodes ?? string.Empty)
                .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(int.Parse)
                .ToList();
            // The rows are ordered by Sequence and projected inside the query, so only the listed
            // columns are read from the assignation, its setting and the setting's measure type.
            var result = _unitOfWork.MeasureSettingAssignationRepo.GetAllQueryable()
                .Where(p => p.EmployeeCode == employeeCode && p.MeasureSetting.MeasureCategoryCode == measureCategoryCode)
                .WhereIf(codes.Any(), p => codes.Contains(p.MeasureSettingAssignationCode))
                .OrderBy(p => p.Sequence)
                .Select(p => new EmployeeTargetDto
                {
                    MeasureSettingAssignationCode = p.MeasureSettingAssignationCode,
                    MeasureSettingCode = p.MeasureSettingCode,
                    MeasureSettingNameEn = p.MeasureSetting.Name,
                    MeasureSettingNameAr = p.MeasureSetting.Arabic_Name,
                    DescriptionEn = p.MeasureSetting.DescriptionEn,
                    DescriptionAr = p.MeasureSetting.DescriptionAr,
                    MeasureTypeNameEn = p.MeasureSetting.MeasureType.Name,
                    MeasureTypeNameAr = p.MeasureSetting.MeasureType.Arabic_Name,
                    Sequence = p.Sequence,
                    ContributionRate = p.ContributionRate,
                    NumericTargetValue = p.NumericTargetValue,
                    NumericLowerValue = p.NumericLowerValue,
                    NumericUpperValue = p.NumericUpperValue,
                    DateTargetValue = p.DateTargetValue,
                    DateLowerValue = p.DateLowerValue,
                    DateUpperValue = p.DateUpperValue,
                    HowToMeasureCode = p.MeasureSetting.MeasureType.HowToMeasureCode,
                    TargetValueTypeCode = p.MeasureSetting.MeasureType.TargetValueTypeCode
                })
                .ToList();
            if (!result.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return result;
        }
    }
}
