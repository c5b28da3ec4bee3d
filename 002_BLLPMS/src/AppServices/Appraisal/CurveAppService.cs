/*
 * Serves curve records: paged and quick-searched lists, full lists, lookups by id or by a set of
 * codes, and saving and deleting, all through the repositories on the shared IUnitOfWork, with
 * AutoMapper converting between entities and DTOs. Before a curve is added or edited, Save checks
 * its appraisal levels. Their value ranges must cover every whole percentage from 1 to 100 without
 * overlapping, and their employee shares must add up to exactly 100. Only after these checks does
 * it stage the change and commit. Reading a curve's levels goes from its link rows to the level
 * rows, carrying each link's HandleDifferenceRound onto the level DTO.
 */
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS.Appraisal;
using Models.PMS.Appraisal.Resources;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using AutoMapper;
using System.Collections.Generic;
using System.Linq;
using AppraisallevelDto = Models.PMS.Appraisal.AppraisallevelDto;
using CurveDto = Models.PMS.Appraisal.CurveDto;
using CurvedlevelDto = Models.PMS.Appraisal.CurvedlevelDto;
using LookupDto = Models.PMS.LookupDto;

namespace BLL.PMS.AppServices.Appraisal
{
    public class CurveAppService : ICurveAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        /// <summary>
        /// ?? ??????? ???? ?????? ??? ????? ?????
        /// </summary>
        public LogData LogData { get; set; }
        public CurveAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        /// <summary>
        /// ???? ???? ?? ???????? ?? ??????? ??????? ?????? ?? ?? ????? ????????? 
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public PagingResult<CurveDto> GetAll(QuickSearchDto search)
        {
            // The query is not run until ToPagingResult, so the quick-search filter below is added
            // to the same database query.
            var query = _unitOfWork.CurveRepo.GetAll();
            // Filtering happens only when quick search is switched on and the text is non-empty;
            // otherwise every curve is paged.
            if (search != null && search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = ApplayQuickSearch(search, query);

            }

            PagingResult<Curve> pagingResult = query.ToPagingResult(search.PagingRequest);
            // Map the paging result from entity to DTO
            return _mapper.Map<PagingResult<Curve>, PagingResult<CurveDto>>(pagingResult);
        }
        /// <summary>
        /// ????? ??? ????? ??????? ?? ??? ????? ?? ?? ?? ???? ??? ?? ???????  PagingResult
        /// </summary>
        /// <param name="search"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        private IQueryable<Curve> ApplayQuickSearch(QuickSearchDto search, IQueryable<Curve> query)
        {
            // Names match by substring, but the department count matches only when its text equals
            // the whole search text, so "12" finds a count of 12 and not 120.
            query = query.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                || p.Name.Contains(search.SrchQuickSearch)
                || p.EmployeeDepartmentCount.ToString() == search.SrchQuickSearch);
            return query;
        }
        /// <summary>
        /// ???? ?? ??????? ?????? ?? ?? ?????? ??????? ?? ?? ??????? ??????? ??? ?? ?? ??????? ?? ?????? ????? ??? ???? ??????? ????? ?? ?????? ????? ???? ?? ????? ??? ????? ??????? ??? ?? ?? ?? ??????? 
        /// </summary>
        /// <returns></returns>
        public IList<CurveDto> GetAllCurve()
        {
            // Loads every curve with no filter or paging.
            var query = _unitOfWork.CurveRepo.GetAll().ToList();
            return _mapper.Map<List<Curve>, List<CurveDto>>(query);
        }
        /// <summary>
        /// ???? ???? ?? ???????? ?? ??????? ??????? ?????? ?? ??
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CurveDto GetById(int id)
        {
            var data = _unitOfWork.CurveRepo.GetById(id);
            return _mapper.Map<Curve, CurveDto>(data);
        }
        /// <summary>
        /// ???? ??????? ?????? ?? ???? ?????? ??? ???? ?? ?????? ???????? 
        /// </summary>
        /// <param name="curveCodes"></param>
        /// <returns></returns>

        public IList<CurveDto> GetCurveByCodes(List<int> curveCodes)
        {
            // Codes with no curve are skipped, and a code listed twice still yields one curve; an
            // empty list gives an empty result.
            var query = _unitOfWork.CurveRepo.GetAll().Where(x => curveCodes.Contains(x.CurveCode)).ToList();
            return _mapper.Map<List<Curve>, List<CurveDto>>(query);

        }
        /// <summary>
        /// ???? ????? ?? ???????? ?? ??????? ??????? ?????? ?? ??
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Remove(int id)
        {
            var data = _unitOfWork.CurveRepo.GetById(id);
            _unitOfWork.CurveRepo.Remove(data);
            // The result of Commit is handed straight back to the caller.
            return _unitOfWork.Commit();
        }
        /// <summary>
        /// ?? ?? ?????? ??????? ? ?????? ??????? ?????? ?? ??
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Save(CurveDto model, int id = 0)
        {
            //Check if the Mapping of the class succeeds with the Mapping (AutoMapper).
            // ir throw error 
            var data = _mapper.Map<CurveDto, Curve>(model);


            // Only the level codes are taken from the DTO; the ranges used by the check are read
            // from the stored level rows, not from the model.
            var appraisalLevelIds = model.Curvedlevels.Select(p => p.AppraisallevelCode).ToList();
            // The check runs before Add or Edit, so when it throws CustomException nothing has
            // been staged or committed.
            this.CheckOverlapAndPercentage(appraisalLevelIds);
            // An id of 0 means a new curve; any other id edits the mapped entity.
            if (id == 0)
            {
                _unitOfWork.CurveRepo.Add(data);

            }
            else
            {
                _unitOfWork.CurveRepo.Edit(data);

            }
            var result = _unitOfWork.Commit();
            // After Commit the entity carries its stored CurveCode, which is copied back so the
            // caller of an insert can read the new key from the model.
            model.CurveCode = data.CurveCode;
            return result;

        }
        /// <summary>
        /// ???? ?????????? 
        /// </summary>
        /// <param name="curveCode"></param>
        /// <returns></returns>
        public IList<AppraisallevelDto> GetCurvedlevels(int curveCode)
        {
            // Collects the level codes linked to this curve, then loads those levels with the link
            // data for the same curve.
            var curveAppraisalLevels = _unitOfWork.CurvedlevelRepo.GetAll().Where(p => p.CurveCode == curveCode).Select(x => x.AppraisallevelCode).ToList();
            return GetAllByCodes(curveAppraisalLevels, curveCode);

        }
        /// <summary>
        /// Levels come back sorted by MaxValuePercentage ascending, lowest band first, and
        /// AppraisallevelId is filled with the same value as AppraisallevelCode.
        /// </summary>
        private List<AppraisallevelDto> GetAllByCodes(List<int> appraisallevelCodes, int curveCode)
        {
            // HandleDifferenceRound is taken from each level's link to the asked curve.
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
                    HandleDifferenceRound = p.Curvedlevels.FirstOrDefault(x => x.CurveCode == curveCode).HandleDifferenceRound,

                }).OrderBy(x => x.MaxValuePercentage).ToList();
            return query;
        }
        /// <summary>
        /// ??????? ?? ???? ?????? ??????? ??? ?????????? 100?
        /// </summary>
        /// <exception cref="System.Exception"></exception>
        private void CheckOverlapAndPercentage(List<int> appraisallevelCodes)
        {
            // Loads the stored rows for the codes; a code given twice is still one row, so it is
            // not counted twice in the sums below.
            var appraisalLevelIds = _unitOfWork.AppraisallevelRepo.GetAll().Where(x => appraisallevelCodes.Contains(x.AppraisallevelCode)).ToList();
            // Each whole percentage from 1 to 100 must be held by exactly one level, apart from
            // shared end points.
            for (var i = 1; i <= 100; i++)
            {
                bool isExist = false;
                foreach (var appraisalLevel in appraisalLevelIds)
                {
                    // The first level whose closed range [Min, Max] holds i marks it as covered.
                    if (i >= appraisalLevel.MinValuePercentage && i <= appraisalLevel.MaxValuePercentage && !isExist)
                    {
                        isExist = true;

                    }
                    else if (i > appraisalLevel.MinValuePercentage && i < appraisalLevel.MaxValuePercentage && isExist)
                    {
                        throw new CustomException(AppraisalRes.CurveMsgPercentageShouldBeNotOverlap);
                    }

                }
                // No level holds i, so there is a gap; levels 1–40 and 60–100 fail at i = 41.
                if (!isExist)
                {
                    throw new CustomException(AppraisalRes.CurveMsgPercentageShouldBeFromOneToHundred);
                }
            }
            // The range widths must add up to exactly 100; for 0–50 and 50–100, (50 + 100) − (0 +
            // 50) = 100.
            if (appraisalLevelIds.Sum(p => p.MaxValuePercentage) - appraisalLevelIds.Sum(p => p.MinValuePercentage) != 100)
            {
                throw new CustomException(AppraisalRes.CurveMsgSegmentsCurveMustContainAllProportions);
            }
            // Employee shares must total exactly 100, for example 20 + 60 + 20.
            if (appraisalLevelIds.Select(p => p.MaxEmployeePercentage).Sum() != 100)
            {
                throw new CustomException(AppraisalRes.CurveMsgMaxEmployeePercentageShouldBeHundred);
            }
        }

    }
}
