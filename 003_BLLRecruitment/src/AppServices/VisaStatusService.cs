/*
 * CRUD service for visa status rows, working through the shared unit of work and AutoMapper. Every
 * read treats an empty result as an error and throws CustomException with the not-exist message,
 * so callers never get an empty list or page. Writes copy LogData into the unit of work before
 * changing anything and return the Commit result.
 */
using AutoMapper;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using BLL.Recruitment._IAppServices;
using SharedKernel.Global.Dto;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System.Linq.Expressions;

namespace BLL.Recruitment.AppServices
{
    public class VisaStatusService : IVisaStatusService
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public VisaStatusService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<VisaStatusDto> GetAll()
        {
            var list = _unitOfWork.VisaStatusRepository.GetAll();
            // A null list and an empty list both throw instead of returning an empty collection.
            if (list == null || !list.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<IList<VisaStatusDto>>(list);
        }

        public PagingResult<VisaStatusDto> GetAllSearch(QuickSearchDto search)
        {
            var data = _unitOfWork.VisaStatusRepository.GetAllQueryable();

            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // Matches the text against Name or Arabic_Name.
                data = data.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Name.Contains(search.SrchQuickSearch) || p.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }

            var result = data.ToPagingResult(search.PagingRequest);
            // An empty page throws too, not only an empty table.
            if (result.Items == null || !result.Items.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<PagingResult<VisaStatusDto>>(result);
        }

        public VisaStatusDto GetById(int id)
        {
            var model = _unitOfWork.VisaStatusRepository.GetById(id);
            if (model != null)
            {
                return _mapper.Map<VisaStatusDto>(model);
            }

            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var data = _unitOfWork.VisaStatusRepository.GetById(id);
            if (data == null)
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            _unitOfWork.VisaStatusRepository.Remove(data);
            return _unitOfWork.Commit();
        }

        public int Save(VisaStatusDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<VisaStatusDto, VisaStatus>(model);
            // An id of 0 means insert; any other id edits that row with the mapped values, and the
            // id overrides whatever code the DTO carried.
            if (id == 0)
            {
                _unitOfWork.VisaStatusRepository.Add(entity);
            }
            else
            {
                entity.VisaStatusCode = id;
                _unitOfWork.VisaStatusRepository.Edit(id, entity);
            }

            var result = _unitOfWork.Commit();
            // Copied back after Commit so that an insert gives the caller the newly generated
            // code.
            model.VisaStatusCode = entity.VisaStatusCode;
            return result;
        }
    }
}
