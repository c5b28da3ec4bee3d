/*
 * Provides lookup and maintenance of job categories, plus a flat list of positions with their
 * category names. Reads throw CustomException with RecruitmentCommonRes.NotExistdata instead of
 * returning an empty result, so callers must handle that exception rather than test for an empty
 * list. Writes copy LogData onto the unit of work, stage one change through the category
 * repository and commit once. Removing a category is refused while any position still refers to
 * it.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices
{
    public class JobCategoryService : IJobCategoryService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get ; set ; }
        public JobCategoryService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }


        #region Action Method


        public IList<JobCategoryDto> GetAll()
        {
            var data = _unitOfWork.JobCategoryRepository.GetAll();
            
            // An empty table is reported as an error, not returned as an empty list.
            if (data == null || !data.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<IList<JobCategoryDto>>(data);
        }

        public IList<PositionDto> GetAllJobsList()
        {
            var positions = _unitOfWork.PositionRepository.GetAllQueryable()
                              .Include(p => p.JobCategoryNavigation)                                                     
                            .Select(p => new PositionDto
                            {
                                PositionCode = p.PositionCode,
                                Name = p.Name,
                                Arabic_Name = p.Arabic_Name,
                                JobCategoryCode = p.JobCategoryCode,
                                JobCategoryName = HeaderDataProperties.IsSecondLang ? p.JobCategoryNavigation.Arabic_Name : p.JobCategoryNavigation.Name
                            })
                            .ToList();

            // Positions are projected with their category name in the current language. An empty
            // result throws, in the same way as GetAll.
            if (positions == null || !positions.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return positions;


        }

        public PagingResult<JobCategoryDto> GetAllSearch(SharedKernel.Global.Dto.QuickSearchDto search)
        {
            var data = _unitOfWork.JobCategoryRepository.GetAllQueryable();
            // The filter applies only in quick-search mode with non-empty text and matches the
            // English or Arabic name. Otherwise all categories are paged.
            if (search.IsQuickSearch
                && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                data = data.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
               p => p.Name.Contains(search.SrchQuickSearch) ||
               p.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            PagingResult<JobCategory> pagingResult = data.ToPagingResult(search.PagingRequest);

            // A page with no items throws, so a search that matches nothing ends in
            // CustomException rather than an empty page.
            if (pagingResult.Items == null || !pagingResult.Items.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<PagingResult<JobCategoryDto>>(pagingResult);
        }

        public JobCategoryDto GetById(int id)
        {
            var data = _unitOfWork.JobCategoryRepository.GetById(id);
            if (data != null)
            {
                return _mapper.Map<JobCategoryDto>(data);
            }
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // This check runs before the category is loaded, so a category still used by any
            // position is never removed. The message tells the user that the category is linked to
            // jobs.
            if (_unitOfWork.PositionRepository.GetAllQueryable().Any(p =>  p.JobCategoryCode == id))
            {
                throw new CustomException(RecruitmentCommonRes.MsgJobCategoryRelatedToJobs);
            }

            var data = _unitOfWork.JobCategoryRepository.GetById(id);

            if (data == null)
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            _unitOfWork.JobCategoryRepository.Remove(data);
            return _unitOfWork.Commit();
        }


        /// <summary>
        /// An id of 0 means a new category. Any other value edits the row with that code.
        /// </summary>
        public int Save(JobCategoryDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var data = _mapper.Map<JobCategoryDto, JobCategory>(model);

            if (id == 0)
            {
                _unitOfWork.JobCategoryRepository.Add(data);
            }
            else
            {
                // The key is taken from id, not from the model, so the id argument decides which
                // row is changed.
                data.JobCategoryCode = id;
                _unitOfWork.JobCategoryRepository.Edit(id, data);
            }

            int t= _unitOfWork.Commit();
            // The entity's key is copied back into the caller's model after the commit, so the
            // code of a newly added category is available to the caller.
            model.JobCategoryCode = data.JobCategoryCode;
            return t;

        }


        #endregion

    }
}
