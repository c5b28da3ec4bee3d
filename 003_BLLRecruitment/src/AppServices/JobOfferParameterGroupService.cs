/*
 * Handles listing, paged quick search, lookup by code, removal and saving for job offer parameter
 * groups, in the same shape as the job category service. Reads throw CustomException with
 * NotExistdata when nothing is found. Each write copies LogData to the unit of work, stages one
 * repository change and commits once.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices
{
    public class JobOfferParameterGroupService : IJobOfferParameterGroupService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get ; set ; }

        public JobOfferParameterGroupService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }


        #region Action Method


        public IList<JobOfferParameterGroupDto> GetAll()
        {
            var data = _unitOfWork.JobOfferParameterGroupRepository.GetAll();
            
            // An empty table throws instead of returning an empty list.
            if (data == null || !data.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<IList<JobOfferParameterGroupDto>>(data);
        }

        public PagingResult<JobOfferParameterGroupDto> GetAllSearch(SharedKernel.Global.Dto.QuickSearchDto search)
        {
            var data = _unitOfWork.JobOfferParameterGroupRepository.GetAllQueryable();
            // The filter applies only with quick search on and non-empty text, and matches the
            // English or Arabic name. Otherwise every group is paged.
            if (search.IsQuickSearch
                && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                data = data.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
               p => p.Name.Contains(search.SrchQuickSearch) ||
               p.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            PagingResult<JobOfferParameterGroup> pagingResult = data.ToPagingResult(search.PagingRequest);

            // A page with no items throws, so a search that matches nothing is reported as an
            // error.
            if (pagingResult.Items == null || !pagingResult.Items.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<PagingResult<JobOfferParameterGroupDto>>(pagingResult);
        }

        public JobOfferParameterGroupDto GetById(int id)
        {
            var data = _unitOfWork.JobOfferParameterGroupRepository.GetById(id);
            if (data != null)
            {
                return _mapper.Map<JobOfferParameterGroupDto>(data);
            }
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        /// <summary>
        /// Only a missing row stops the delete; otherwise the group is removed and committed in one
        /// step.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var data = _unitOfWork.JobOfferParameterGroupRepository.GetById(id);

            if (data == null)
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            _unitOfWork.JobOfferParameterGroupRepository.Remove(data);
            return _unitOfWork.Commit();
        }


        /// <summary>
        /// An id of 0 adds a new group. Otherwise the row with code id is edited, and the model's
        /// own code is overwritten by id.
        /// </summary>
        public int Save(JobOfferParameterGroupDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var data = _mapper.Map<JobOfferParameterGroupDto, JobOfferParameterGroup>(model);

            if (id == 0)
            {
                _unitOfWork.JobOfferParameterGroupRepository.Add(data);
            }
            else
            {
                data.JobOfferParameterGroupCode = id;
                _unitOfWork.JobOfferParameterGroupRepository.Edit(id, data);
            }

            int t= _unitOfWork.Commit();
            // The entity's code is copied back to the model after the commit, so a caller that
            // added a group can read its new code.
            model.JobOfferParameterGroupCode = data.JobOfferParameterGroupCode;
            return t;

        }


        #endregion

    }
}
