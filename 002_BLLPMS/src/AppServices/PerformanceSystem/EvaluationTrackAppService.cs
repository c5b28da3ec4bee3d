/*
 * Reads, searches, creates, edits and deletes evaluation tracks through a unit of work. Each track
 * is a header row plus step details linked by the track code. Read methods project entities into
 * list, grid or detail DTOs and throw a CustomException carrying the not-exist resource when
 * nothing is found, so callers get an error instead of an empty result. Write methods copy the
 * caller-set LogData onto the unit of work before touching any repository, then save header and
 * detail changes with one Commit.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.Helper;
using DAL.PMS;
using ApplicationContext = DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System.Linq.Expressions;
using Models.PMS.Resource;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class EvaluationTrackAppService : IEvaluationTrackAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Assigned from outside through ILogData. Add, Edit and Remove hand it to the unit of work
        /// before making changes.
        /// </summary>
        public LogData LogData { get; set; }

        public EvaluationTrackAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<EvaluationTrackListDto> GetAll()
        {
            var instances = _unitOfWork.EvaluationTrackRepository.GetAllQueryable()
                      .Select(p => new EvaluationTrackListDto
                      {
                          EvaluationTrackCode = p.EvaluationTrackCode,
                          Name = p.Name,
                          Arabic_Name = p.Arabic_Name,
                      })
                      .ToList();
            // ToList does not return null, so the empty check is the one that matters: an empty
            // table raises the not-exist exception.
            if (instances == null || !instances.Any())
                throw new CustomException(PMSCommonRes.NotExistdata);

            return instances;
        }

        public PagingResult<EvaluationTrackGridDto> GetAllSearch(PerformanceCommonSearchDto search)
        {
            var instances = _unitOfWork.EvaluationTrackRepository.GetAllQueryable();

            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // Quick search also matches the indicator type by its display name. Lookup entries
                // whose Arabic name (for Arabic) or other name (otherwise) contains the term give
                // their codes, so a track matches through its type even when none of its own
                // fields contain the term.
                var lookupNames = LookupResources.GetIndicatorType().Where(x => (ApplicationContext.AppConfiguration.CurrentLanguage == Languages.Arabic && x.LookupNameAr != null && x.LookupNameAr.Contains(search.SrchQuickSearch)) ||
                (ApplicationContext.AppConfiguration.CurrentLanguage != Languages.Arabic && x.LookupName != null && x.LookupName.Contains(search.SrchQuickSearch))).Select(x => x.LookupCode).ToList();
                // The WhereIf condition repeats the outer check, so the filter always applies
                // here. MaximumDays is compared as text, so the term "3" matches 3, 13 and 30.
                instances = instances.AsQueryable().WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch.Trim()) ||
                p.Name.Contains(search.SrchQuickSearch.Trim()) || p.MaximumDays.ToString().Contains(search.SrchQuickSearch.Trim()) || lookupNames.Contains(p.IndicatorTypeCode));
            }
            else
            {
                // Outside quick search, tracks are filtered only when a lookup code is given; with
                // no code, every track passes.
                instances = instances.WhereIf(search.SerchLookUpCode.HasValue, p => p.IndicatorTypeCode == search.SerchLookUpCode);
            }
            // The lookup is read once before projecting. It always uses LookupName whatever the
            // current language. A code absent from the lookup yields a null name, and duplicate
            // lookup codes would make ToDictionary throw.
            var indicatorTypes = LookupResources.GetIndicatorType().ToDictionary(x => x.LookupCode, x => x.LookupName);

            var result = instances
                    .Select(t => new EvaluationTrackGridDto
                    {

                        EvaluationTrackCode = t.EvaluationTrackCode,
                        Name = t.Name,
                        Arabic_Name = t.Arabic_Name,
                        MaximumDays = t.MaximumDays,
                        SendToEmployeesOpinion = t.SendToEmployeesOpinion,
                        IndicatorTypeName = indicatorTypes.GetValueOrDefault(t.IndicatorTypeCode),
                    })
                   .ToPagingResult(search.PagingRequest);
            // An empty page raises the not-exist exception instead of returning an empty result.
            if (result.Items == null || !result.Items.Any())
                throw new CustomException(PMSCommonRes.NotExistdata);
            return result;
        }

        public EvaluationTrackByIdDto GetById(int id)
        {
            var model = _unitOfWork.EvaluationTrackRepository.GetById(id);

            if (model == null)
                throw new CustomException(PMSCommonRes.NotExistdata);

            return new EvaluationTrackByIdDto
            {
                EvaluationTrackCode = model.EvaluationTrackCode,
                Name = model.Name,
                Arabic_Name = model.Arabic_Name,
                MaximumDays = model.MaximumDays,
                IndicatorTypeCode = model.IndicatorTypeCode,
                SendToEmployeesOpinion = model.SendToEmployeesOpinion,
                EvaluationTrackDetail = model.EvaluationTrackDetail.Select(userType => new EvaluationTrackDetailDto
                {
                    StepNumber = userType.StepNumber,
                    EvaluationTrackDetailCode = userType.EvaluationTrackDetailCode,
                    EvaluationTrackCode = userType.EvaluationTrackCode,
                    UserTypeCode = userType.UserTypeCode,
                }).ToList(),
            };
        }
        /// <summary>
        /// Details are removed before their header, and both changes are saved by the same Commit,
        /// whose result is returned.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var model = _unitOfWork.EvaluationTrackRepository.GetById(id);
            if (model == null)
                throw new CustomException(PMSCommonRes.NotExistdata);

            _unitOfWork.EvaluationTrackDetailRepository.RemoveRange(_unitOfWork.EvaluationTrackDetailRepository.GetAll()
            .Where(x => x.EvaluationTrackCode == id).ToList());
            _unitOfWork.EvaluationTrackRepository.Remove(model);
            return _unitOfWork.Commit();
        }

        public void Add(EvaluationTrackDto model)
        {
            _unitOfWork.LogData = LogData;
            // Mapping carries the nested details into the entity, so they are added together with
            // the header.
            var instance = _mapper.Map<EvaluationTrackDto, EvaluationTrack>(model);
            _unitOfWork.EvaluationTrackRepository.Add(instance);
            _unitOfWork.Commit();
        }

        public void Edit(EvaluationTrackDto model)
        {
            _unitOfWork.LogData = LogData;
            // The DTO is mapped first, so its code is used to confirm the track exists before any
            // change.
            var instanceDto = _mapper.Map<EvaluationTrackDto, EvaluationTrack>(model);
            var instance = _unitOfWork.EvaluationTrackRepository.GetById(instanceDto.EvaluationTrackCode);

            if (instance == null)
                throw new CustomException(PMSCommonRes.NotExistdata);

            _unitOfWork.EvaluationTrackRepository.Edit(model.EvaluationTrackCode.GetValueOrDefault(), instanceDto);
            // Details are replaced only when the mapped list has entries; an empty list keeps the
            // existing steps instead of clearing them.
            if (instanceDto.EvaluationTrackDetail.Count() > 0)
            {
                foreach (var item in instanceDto.EvaluationTrackDetail)
                {
                    // Sets each new detail's code to the edited track's code so the detail links
                    // to that track.
                    item.EvaluationTrackCode = instanceDto.EvaluationTrackCode;
                }

                // The old steps for this code are removed before the new ones are added, so only
                // the submitted steps remain after Commit.
                _unitOfWork.EvaluationTrackDetailRepository.RemoveRange(
                _unitOfWork.EvaluationTrackDetailRepository.GetAll()
                .Where(x => x.EvaluationTrackCode == model.EvaluationTrackCode).ToList());
                _unitOfWork.EvaluationTrackDetailRepository.AddRange(instanceDto.EvaluationTrackDetail);
            }



            // A single commit saves the header edit and any detail replacement together.
            _unitOfWork.Commit();
        }

    }
}
