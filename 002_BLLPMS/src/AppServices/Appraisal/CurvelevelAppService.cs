/*
 * Manages appraisal levels, the percentage bands that curves are built from, through the
 * IUnitOfWork repositories. It reads one level, all levels, a lookup list, a set chosen by codes
 * or a paged quick-searched list, and it saves and deletes levels. The lookup shows the Arabic
 * name or the other name depending on the current request language. Before deleting, it checks the
 * curve-level link rows and refuses any level that a curve still uses.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS;
using Models.PMS.Appraisal;
using Models.PMS.Appraisal.Resources;
using SharedKernel.Global.Dto;
using SharedKernel.PMS;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System.Linq;
using AppraisallevelDto = Models.PMS.Appraisal.AppraisallevelDto;
using System.Collections.Generic;
namespace BLL.PMS.AppServices.Appraisal
{
    public class CurvelevelAppService : ICurvelevelAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        /// <summary>
        /// ?? ??????? ???? ?????? ??? ????? ?????
        /// </summary>

        public LogData LogData { get; set; }
        public CurvelevelAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        /// <summary>
        /// ???? ???? ?? ???????? ?? ??????? ??????? ?????? ?? ?? ???? ??????? ??? ?? ????? ????????
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AppraisallevelDto GetById(int id)
        {
            var data = _unitOfWork.AppraisallevelRepo.GetById(id); ;
            // The stored level row is mapped to its DTO as it is.
            return _mapper.Map<Appraisallevel, AppraisallevelDto>(data);
        }
        public List<AppraisallevelDto> GetAll()
        {
            // Loads every level with no filter or paging.
            var query = _unitOfWork.AppraisallevelRepo.GetAll().ToList();
            return _mapper.Map<List<Appraisallevel>, List<AppraisallevelDto>>(query);
        }

        public List<LookupDto> GetCurvelevelLookup()
        {
            return _unitOfWork.AppraisallevelRepo.GetAll()
                .Select(p => new LookupDto
                {
                    LookupCode = p.AppraisallevelCode,
                    LookupName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.Arabic_Name : p.Name
                })
                .ToList();
        }

        public List<AppraisallevelDto> GetAllByCodes(List<int> appraisallevelCodes)
        {
            // HandleDifferenceRound is read from the level's first link row for whichever curve
            // that row belongs to, because the condition compares the level's code with itself;
            // results are ordered by MaxValuePercentage ascending.
            var query = _unitOfWork.AppraisallevelRepo.GetAll().Where(x => appraisallevelCodes.Contains(x.AppraisallevelCode))
                .Select(p => new AppraisallevelDto
                {


                    AppraisallevelCode = p.AppraisallevelCode,
                    AppraisallevelId = p.AppraisallevelCode,
                    Arabic_Name = p.Arabic_Name,
                    Name = p.Name,
                    Symbol = p.Symbol,
                    Color = p.Color,
                    MaxValuePercentage = p.MaxValuePercentage,
                    MinValuePercentage = p.MinValuePercentage,
                    MaxEmployeePercentage = p.MaxEmployeePercentage,
                    IncentivePercentageForSalary = p.IncentivePercentageForSalary,
                    HandleDifferenceRound = p.Curvedlevels.FirstOrDefault(x => x.AppraisallevelCode == p.AppraisallevelCode).HandleDifferenceRound,


                }).OrderBy(x => x.MaxValuePercentage).ToList();
            return query;
        }

        public PagingResult<Models.PMS.Appraisal.AppraisallevelDto> GetAll(QuickSearchDto search)
        {
            var query = _unitOfWork.AppraisallevelRepo.GetAll();
            // search is used without a null check, so callers must pass one, with a PagingRequest
            // for the paging step.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = ApplayQuickSearch(search, query);

            }
            // The projection fills only the listed fields; AppraisallevelId,
            // IncentivePercentageForSalary and HandleDifferenceRound keep their defaults in paged
            // results.
            var projectedQuery = query.Select(p => new Models.PMS.Appraisal.AppraisallevelDto
            {
                AppraisallevelCode = p.AppraisallevelCode,
                Arabic_Name = p.Arabic_Name,
                Name = p.Name,
                Symbol = p.Symbol,
                Color = p.Color,
                MaxValuePercentage = p.MaxValuePercentage,
                MinValuePercentage = p.MinValuePercentage,
                MaxEmployeePercentage = p.MaxEmployeePercentage,
            });

            return projectedQuery.ToPagingResult(search.PagingRequest);
        }
        private IQueryable<Appraisallevel> ApplayQuickSearch(QuickSearchDto search, IQueryable<Appraisallevel> query)
        {
            // Symbol and the three percentages need an exact match of the whole text, so "50"
            // finds a MaxValuePercentage of 50 but not 150, while names match by substring.
            query = query.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                || p.Name.Contains(search.SrchQuickSearch)
                || p.Symbol == search.SrchQuickSearch
                || p.MaxValuePercentage.ToString() == search.SrchQuickSearch
                || p.MinValuePercentage.ToString() == search.SrchQuickSearch
                || p.MaxEmployeePercentage.ToString() == search.SrchQuickSearch
                );
            return query;
        }
        /// <summary>
        ///  ?? ?? ?????? ??????? ? ?????? ??????? ?????? ?? ??
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Save(AppraisallevelDto model, int id = 0)
        {
            //Check if the Mapping of the class succeeds with the Mapping (AutoMapper).
            // ir throw error 
            var data = _mapper.Map<AppraisallevelDto, Appraisallevel>(model);
            // An id of 0 adds a new level; any other id edits the mapped entity.
            if (id == 0)
            {
                _unitOfWork.AppraisallevelRepo.Add(data);

            }
            else
            {
                _unitOfWork.AppraisallevelRepo.Edit(data);

            }
            var result = _unitOfWork.Commit();
            // An edit that changes nothing can make Commit return 0; when the model already had a
            // code, 1 is returned instead so the caller still sees success.
            if (model.AppraisallevelCode.HasValue && result == 0)
            {
                result = 1;
            }
            // Copies the stored key back so a caller of an insert can read the new code from the
            // model.
            model.AppraisallevelCode = data.AppraisallevelCode;
            return result;

        }
        /// <summary>
        /// ???? ????? ?? ???????? ?? ??????? ??????? ?????? ?? ????? ???? ??????? ??? ?? ????? ????????
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        /// <exception cref="CustomException"></exception>
        public int Remove(int id)
        {

            // The link check comes first, so a level used by any curve throws CustomException
            // before anything is staged.
            if (LevelExistInCurve(id))
            {
                throw new CustomException(AppraisalRes.CurveLevelMsgCantDeleteRelatedToCurve);
            }
            var data = _unitOfWork.AppraisallevelRepo.GetById(id);
            _unitOfWork.AppraisallevelRepo.Remove(data);
            return _unitOfWork.Commit();
        }

        public bool LevelExistInCurve(int levelCode)
        {
            // True when at least one Curvedlevel row, for any curve, points at this level code.
            return _unitOfWork.CurvedlevelRepo.GetAll().Any(p => p.AppraisallevelCode == levelCode);
        }
    }
}
