/*
 * Lists, searches, fetches, adds, edits and removes Evaluation records through the unit of work's
 * EvaluationRepository, exposing only the code and the two names. The read methods throw a
 * CustomException with the not-exist message instead of returning an empty result. Remove, Add and
 * Edit first copy LogData onto the unit of work and then finish with Commit, so whatever LogData
 * holds at call time goes with the write.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using DALTATO.Dapper;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System.Linq;
using System.Collections.Generic;


namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class EvaluationAppService : IEvaluationAppService, ILogData
    {
        readonly IMapper _mapper;
        readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Set from outside this class, and handed to the unit of work by each write method before
        /// it changes anything.
        /// </summary>
        public LogData LogData { get; set; }



        public EvaluationAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;

        }

        public IList<EvaluationListDto> GetAll()
        {
            var result = _unitOfWork
                        .EvaluationRepository
                        .GetAllQueryable()
                        .Select(p => new EvaluationListDto()
                        {
                          EvaluationCode=p.EvaluationCode,
                          Name=p.Name,
                          Arabic_Name=p.Arabic_Name

                        })
                        .ToList();
            // An empty table is raised as an error rather than returned as an empty list, so
            // callers must catch it.
            if (result?.Any() != true)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return result;
        }

        public PagingResult<EvaluationGridDto> GetAllSearch(QuickSearchDto search)
        {
            var result = _unitOfWork
                        .EvaluationRepository
                        .GetAllQueryable();

            // Quick search is applied only when it is requested and the text is non-empty;
            // otherwise every row is paged. A row matches when either its Arabic name or its name
            // contains the text.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                result = result
                        .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                            p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                            || p.Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }

            var pagingResult = result.Select(p => new EvaluationGridDto()
            {
                EvaluationCode = p.EvaluationCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name

            }).ToPagingResult(search.PagingRequest);

            // Only the paged Items are checked, so an empty page raises the not-exist error.
            if(pagingResult.Items?.Any()!=true)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return pagingResult;
        }

        public EvaluationByIdDto GetById(int id)
        {
            var result = _unitOfWork.EvaluationRepository.GetById(id);

            if (result is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            var model = new EvaluationByIdDto
            {
                EvaluationCode = result.EvaluationCode,
                Name = result.Name,
                Arabic_Name = result.Arabic_Name
            };

            return model;

        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;

            var result = _unitOfWork.EvaluationRepository.GetById(id);

            if (result is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            _unitOfWork.EvaluationRepository.Remove(result);

            // The value returned by Commit is passed straight back to the caller.
            return _unitOfWork.Commit();
        }

        public void Add(EvaluationDto model)
        {
            _unitOfWork.LogData = LogData;

            // Add makes no existence or duplicate check; the mapped entity is stored as given.
            var result = _mapper.Map<EvaluationDto, Evaluation>(model);
            _unitOfWork.EvaluationRepository.Add(result);

            _unitOfWork.Commit();
        }

        public void Edit(EvaluationDto model)
        {
            _unitOfWork.LogData = LogData;

            var result = _mapper.Map<EvaluationDto, Evaluation>(model);

            // The lookup uses the mapped entity's code, while the update below keys on the DTO's
            // nullable code. For example, a DTO code of null becomes 0 through GetValueOrDefault.
            var exist = _unitOfWork.EvaluationRepository.GetById(result.EvaluationCode);

            if (exist is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            _unitOfWork.EvaluationRepository.Edit(model.EvaluationCode.GetValueOrDefault(), result);

            _unitOfWork.Commit();
        }
    }
}
