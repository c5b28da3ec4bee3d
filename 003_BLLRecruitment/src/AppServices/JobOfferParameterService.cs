/*
 * Manages job offer parameters through a shared unit of work, mapping entities to DTOs with
 * AutoMapper. The full list, quick search and single lookup throw CustomException when nothing is
 * found, while the group page and the active list may come back empty. Each write first hands the
 * service's LogData to the unit of work, then persists with one Commit and returns its result.
 * Save maps the DTO and validates uniqueness before adding or editing, and GetMaxOrderNo supplies
 * the next free order number for a group.
 */
using AutoMapper;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DALTATO.ExtensionMethods.Paging;
using BLL.Recruitment._IAppServices;
using Models.Recruitment;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods;
using DALTATO.Exceptions;
using Models.Recruitment.Resource;

namespace BLL.Recruitment.AppServices
{
    public class JobOfferParameterService : IJobOfferParameterService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public JobOfferParameterService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// An empty table is reported as an error rather than returned as an empty list.
        /// </summary>
        public IList<JobOfferParameterDto> GetAll()
        {
            var jobOfferParameters = _unitOfWork.JobOfferParameterRepository.GetAll();

            if (jobOfferParameters is null || !jobOfferParameters.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return _mapper.Map<IList<JobOfferParameterDto>>(jobOfferParameters);
        }
        
        /// <summary>
        /// The text filter applies only when IsQuickSearch is set and the text is non-empty,
        /// matching either name by substring; paging follows, and an empty page throws.
        /// </summary>
        public PagingResult<JobOfferParameterDto> GetAllSearch(QuickSearchDto search)
        {
            var jobOfferParameters = _unitOfWork.JobOfferParameterRepository.GetAllQueryable();

            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                jobOfferParameters = jobOfferParameters.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p => p.Name.Contains(search.SrchQuickSearch) || p.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            var jobOfferParameterResult = jobOfferParameters.ToPagingResult(search.PagingRequest);

            if (jobOfferParameterResult.Items is null || !jobOfferParameterResult.Items.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<JobOfferParameterDto>>(jobOfferParameterResult);
        }

        /// <summary>
        /// Returns the mapped row, or throws NotExistdata when the id has no match.
        /// </summary>
        public JobOfferParameterDto GetById(int id)
        {
            var jobOfferParameter = _unitOfWork.JobOfferParameterRepository.GetById(id);
            if (jobOfferParameter != null)
                return _mapper.Map<JobOfferParameterDto>(jobOfferParameter);

            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        public int Remove(int id)
        {
            // Set before any repository call so the unit of work already holds this request's
            // LogData when Commit runs.
            _unitOfWork.LogData = LogData;

            var jobOfferParameter = _unitOfWork.JobOfferParameterRepository.GetById(id);
            if (jobOfferParameter is null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            _unitOfWork.JobOfferParameterRepository.Remove(jobOfferParameter);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// An id of 0 means insert; any other id edits the row with that code.
        /// </summary>
        public int Save(JobOfferParameterDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // Putting the id on the DTO before mapping makes the entity carry it into validation.
            if (id != 0) model.JobOfferParameterCode = id;

            var entity = _mapper.Map<JobOfferParameter>(model);

            // Validation runs against the mapped entity. On edit, the code it compares is the
            // route id, so the edited row is not matched with itself.
            ValidateEntity(entity);

            if (id == 0)
            {
                _unitOfWork.JobOfferParameterRepository.Add(entity);
            }
            else
            {
                entity.JobOfferParameterCode = id;
                _unitOfWork.JobOfferParameterRepository.Edit(id, entity);
            }
            var result = _unitOfWork.Commit();

            // Copies the entity's code back into the caller's DTO after Commit, so the caller sees
            // the code the entity holds once saved.
            model.JobOfferParameterCode = entity.JobOfferParameterCode;

            return result;
        }

        /// <summary>
        /// Each query runs separately and the first hit throws, so a duplicate name is reported
        /// before a duplicate order number. Both names must be unique across all rows, but OrderNo
        /// only within one group: order 3 may exist in groups 1 and 2, while a second order 3 in
        /// group 1 throws.
        /// </summary>
        public void ValidateEntity(JobOfferParameter entity)
        {
            if (_unitOfWork.JobOfferParameterRepository.GetAllQueryable().Any(p => p.Name == entity.Name && p.JobOfferParameterCode != entity.JobOfferParameterCode))
                throw new CustomException(RecruitmentCommonRes.NameAlreadyExist);

            if (_unitOfWork.JobOfferParameterRepository.GetAllQueryable().Any(p => p.Arabic_Name == entity.Arabic_Name && p.JobOfferParameterCode != entity.JobOfferParameterCode))
                throw new CustomException(RecruitmentCommonRes.Arabic_NameAlreadyExist);

            if (_unitOfWork.JobOfferParameterRepository.GetAllQueryable().Any(p => p.OrderNo == entity.OrderNo && p.JobOfferParameterCode != entity.JobOfferParameterCode && p.JobOfferParameterGroupCode == entity.JobOfferParameterGroupCode))
                throw new CustomException(RecruitmentCommonRes.OrderNoAlreadyExist);
        }

        /// <summary>
        /// With orders 1, 2 and 5 in the group this returns 6; an empty group returns 1, and the
        /// Any check keeps Max from running on no rows.
        /// </summary>
        public int GetMaxOrderNo(int jobOfferParameterGroupCode)
        {
            var jobOfferParameters = _unitOfWork.JobOfferParameterRepository.GetAllQueryable();
            if (!jobOfferParameters.Any(p => p.JobOfferParameterGroupCode == jobOfferParameterGroupCode))
                return 1;

            return jobOfferParameters.Where(p => p.JobOfferParameterGroupCode == jobOfferParameterGroupCode).Select(p => p.OrderNo).Max() + 1;
        }

        /// <summary>
        /// Sorting by OrderNo before paging keeps every page in display order, and an empty group
        /// yields an empty page instead of an exception.
        /// </summary>
        public PagingResult<JobOfferParameterDto> GetJobOfferParameterByGroup(SearchSortingJobOfferParameterGroup searchSortingJobOfferParameterGroup)
        {
            var jobOfferParameterPaging = _unitOfWork.JobOfferParameterRepository.GetAllQueryable()
                .Where(p => p.JobOfferParameterGroupCode == searchSortingJobOfferParameterGroup.jobOfferParameterGroupCode)
                .OrderBy(e => e.OrderNo).ToPagingResult(searchSortingJobOfferParameterGroup.PagingRequest);

            return _mapper.Map<PagingResult<JobOfferParameterDto>>(jobOfferParameterPaging);
        }

        /// <summary>
        /// Only IsActive rows are returned, unpaged, and the list may be empty.
        /// </summary>
        public List<JobOfferParameterDto> GetActiveJobOfferParameters()
        {
            var jobOfferParameters = _unitOfWork.JobOfferParameterRepository.GetAllQueryable()
                .Where(p => p.IsActive)
                .ToList();

            return _mapper.Map<List<JobOfferParameterDto>>(jobOfferParameters);
        }

        /// <summary>
        /// Every listed row is loaded, given its new OrderNo and audit fields, then saved by one
        /// Commit without an Edit call, so the change depends on the unit of work tracking the
        /// loaded entities.
        /// </summary>
        public int UpdateJobParameterSort(List<JobOfferParameterDto> lstJobOfferParameter, DateTime currentDate, int userCode)
        {
            _unitOfWork.LogData = LogData;
            foreach (var item in lstJobOfferParameter)
            {
                // A null code becomes 0, and a missing row throws before Commit is reached.
                var entity = _unitOfWork.JobOfferParameterRepository.GetById(item.JobOfferParameterCode.GetValueOrDefault()) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
                entity.OrderNo = item.OrderNo;
                entity.ModifiedBy = userCode;
                entity.ModificationDate = currentDate;
            }

            return _unitOfWork.Commit();
        }
    }
}
