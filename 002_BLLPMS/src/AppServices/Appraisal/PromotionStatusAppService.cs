/*
 * Pages, searches, lists, reads, adds, edits and deletes promotion statuses through
 * PromotionStatusRepo. AutoMapper converts between the PromotionStatus entity and
 * PromotionStatusDto. Each write ends in one Commit whose int result is returned.
 */
using System.Linq;
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS.Appraisal;
using SharedKernel.Global.Dto;
using SharedKernel.PMS;
using System.Collections.Generic;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS.AppServices.Appraisal
{
    public class PromotionStatusAppService : IPromotionStatusAppService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public LogData LogData { get; set; }
        public PromotionStatusAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public PagingResult<PromotionStatusDto> GetAll(QuickSearchDto search)
        {
            var query = _unitOfWork.PromotionStatusRepo.GetAll();

            // The name filter applies only when search is given, IsQuickSearch is set and the text
            // is non-empty; otherwise the whole table is paged. A null search also passes a null
            // PagingRequest to ToPagingResult.
            if (search != null && (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch)))
            {
                query = ApplayQuickSearch(search, query);
            }

            var entity = query.ToPagingResult(search?.PagingRequest);

            return _mapper.Map<PagingResult<PromotionStatus>, PagingResult<PromotionStatusDto>>(entity);

        }
        private IQueryable<PromotionStatus> ApplayQuickSearch(QuickSearchDto search, IQueryable<PromotionStatus> query)
        {
            // A status matches when the text occurs in either its Arabic_Name or its Name.
            query = query.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                                     || p.Name.Contains(search.SrchQuickSearch));
            return query;
        }
        public List<PromotionStatusDto> GetAllPromotionStatus()
        {
            var lst = _unitOfWork.PromotionStatusRepo.GetAll().ToList();
            return _mapper.Map<List<PromotionStatus>, List<PromotionStatusDto>>(lst);
        }

        public PromotionStatusDto GetById(int id)
        {
            var entity = _unitOfWork.PromotionStatusRepo.GetById(id);
            return _mapper.Map<PromotionStatus, PromotionStatusDto>(entity);
        }

        public int Remove(int id)
        {

            var entity = _unitOfWork.PromotionStatusRepo.GetById(id);
            _unitOfWork.PromotionStatusRepo.Remove(entity);
            return _unitOfWork.Commit();
        }

        public int Save(PromotionStatusDto model, int id = 0)
        {
            var entity = _mapper.Map<PromotionStatusDto, PromotionStatus>(model);
            // id only chooses between Add and Edit; the key of the edited row comes from the
            // mapped model, not from id.
            if (id == 0)
            {
                _unitOfWork.PromotionStatusRepo.Add(entity);
            }
            else
            {
                _unitOfWork.PromotionStatusRepo.Edit(entity);
            }
            var result=  _unitOfWork.Commit();
            // Copies the key back after Commit, so a caller that added a status can read the
            // generated PromotionStatusCode from its own model.
            model.PromotionStatusCode=entity.PromotionStatusCode;
            return result;
        }

    }
}
