/*
 * Lists, searches, fetches, removes and saves endorsement records through the unit of work's
 * EndorsementRepository, mapping entities to and from EndorsementDto with AutoMapper. The read
 * methods throw CustomException with the not-existing-data resource when nothing is found, instead
 * of returning an empty result. Remove and Save first copy this service's LogData onto the unit of
 * work, so whatever the caller set travels with the single Commit whose result they return.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices
{
    /// <summary>
    /// Holds no state besides the injected mapper and unit of work, plus the LogData property the
    /// caller sets before writing.
    /// </summary>
    public class EndorsementService : IEndorsementService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public EndorsementService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public LogData LogData { get; set; }

        #region PublicMethods
        public IList<EndorsementDto> GetAll()
        {
            var entity = _unitOfWork.EndorsementRepository.GetAll();
            if (entity is null || !entity.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<IList<EndorsementDto>>(entity);
        }

        public PagingResult<EndorsementDto> GetAllSearch(QuickSearchDto search)
        {
            var queryList = _unitOfWork.EndorsementRepository.GetAllQueryable( /* no orderby here */);
            // The filter applies only when IsQuickSearch is true and the text is non-empty;
            // otherwise every row is paged. Both fields are turned to strings and compared for
            // exact equality, so searching "12" does not match a value of "123".
            queryList = queryList.WhereIf(
                search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p =>
                (p.Arabic_Endorsement.ToString() == search.SrchQuickSearch || p.Endorsement.ToString() == search.SrchQuickSearch)).AsQueryable();

            var entity = queryList.ToPagingResult(search.PagingRequest);

            // An empty page throws, even for a valid search whose page number lies past the last
            // row, rather than returning an empty PagingResult.
            if (entity.Items is null || !entity.Items.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<PagingResult<EndorsementDto>>(entity);
        }

        public EndorsementDto GetById(int id)
        {
            var endorsement = _unitOfWork.EndorsementRepository.GetById(id);
            if (endorsement is not null)
                return _mapper.Map<EndorsementDto>(endorsement);
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        /// <summary>
        /// Already we have one semi endorsment
        /// </summary>
        /// <returns></returns>
        public EndorsementDto GetFirstEndorsement()
        {
            // The query has no ordering, so if more than one row exists the database decides which
            // one comes first.
            var endorsement = _unitOfWork.EndorsementRepository.GetAllQueryable().FirstOrDefault();
            if (endorsement is not null)
                return _mapper.Map<EndorsementDto>(endorsement);
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var endorsement = _unitOfWork.EndorsementRepository.GetById(id);

            if (endorsement is null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            _unitOfWork.EndorsementRepository.Remove(endorsement);
            return _unitOfWork.Commit();
        }

        public int Save(EndorsementDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // The whole record is built from the DTO, so on edit every mapped column is
            // overwritten with the model's values.
            var entity = _mapper.Map<EndorsementDto, RecEndorsement>(model);

            if (id == 0)
            {
                _unitOfWork.EndorsementRepository.Add(entity);
            }
            else
            {
                // On edit the id argument wins over any key carried in the DTO, for example a
                // model holding code 0 saved with id 5 edits record 5.
                entity.EndorsementCode = id;
                _unitOfWork.EndorsementRepository.Edit(id, entity);
            }

            var result = _unitOfWork.Commit();

            // The entity's key after Commit is copied back into the caller's model, so on insert
            // the caller can read the key of the new row.
            model.EndorsementCode = entity.EndorsementCode;
            return result;
        }


        #endregion PublicMethods

    }
}
