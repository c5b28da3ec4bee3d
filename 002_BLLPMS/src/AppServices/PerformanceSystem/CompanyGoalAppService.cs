/*
 * Serves company goal records through a shared unit of work, which provides the
 * CompanyGoalRepository for queries and Commit for saving. Read methods project entities into
 * list, grid or by-id DTOs. An empty or missing result is reported by throwing CustomException
 * with the not-exist-data resource message. Write methods first copy this service's LogData onto
 * the unit of work, then change the repository and commit. Whatever LogData holds when Add, Edit
 * or Remove is called is the value the unit of work receives.
 */
using AutoMapper;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using BLL.PMS;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS._IAppServices;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;
using System.Linq;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using DAL.PMS.ApplicationContext;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class CompanyGoalAppService : ICompanyGoalAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public CompanyGoalAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<CompanyGoalListDto> GetAll()
        {
            var result = _unitOfWork.CompanyGoalRepository.GetAllQueryable()
                .Select(p => new CompanyGoalListDto
                {
                    CompanyGoalCode = p.CompanyGoalCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    DescriptionAr = p.DescriptionAr,
                    DescriptionEn = p.DescriptionEn,
                    MeasureToolCode = p.MeasureToolCode,
                }).ToList();

            // An empty table is treated as an error rather than returned as an empty list.
            if (result is null || !result.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return result;
        }

        public PagingResult<CompanyGoalGridDto> GetAllSearch(PerformanceCommonSearchDto search)
        {
            var query = _unitOfWork.CompanyGoalRepository.GetAllQueryable()
                .Include(p => p.MeasureTool)
                .AsQueryable();

            // Quick search and the measure tool filter are alternatives. With quick search on and
            // text given, the code filter is ignored. If quick search is on but the text is empty,
            // control falls to the else branch, so the code filter can still apply.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // The text is matched against six columns, including both names of the related
                // measure tool that were loaded by the Include above.
                query = query.WhereIf(
                    search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p =>
                        p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                        p.Name.Contains(search.SrchQuickSearch) ||
                        p.DescriptionAr.Contains(search.SrchQuickSearch) ||
                        p.DescriptionEn.Contains(search.SrchQuickSearch) ||
                        p.MeasureTool.Name.Contains(search.SrchQuickSearch) ||
                        p.MeasureTool.Arabic_Name.Contains(search.SrchQuickSearch)
                );
            }
            else
            {
                // A null SerchMeasureToolCode leaves the query unfiltered, so every goal is paged.
                query = query.WhereIf(search.SerchMeasureToolCode != null, p =>
                                p.MeasureToolCode == search.SerchMeasureToolCode);
            }
            var result = query.Select(p => new CompanyGoalGridDto
            {
                CompanyGoalCode = p.CompanyGoalCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                DescriptionAr = p.DescriptionAr,
                DescriptionEn = p.DescriptionEn,
                MeasureToolName = (int)AppConfiguration.CurrentLanguage == 1 ?
                                p.MeasureTool.Arabic_Name : p.MeasureTool.Name
            })
            .ToPagingResult(search.PagingRequest);


            // Only the items of the returned page are checked, so a page with no rows throws even
            // though it is a paging result.
            if (result.Items is null || !result.Items.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return result;
        }

        public CompanyGoalByIdDto GetById(int id)
        {
            var model = _unitOfWork.CompanyGoalRepository.GetById(id);
            if (model is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            var companyGoalByIdDto = new CompanyGoalByIdDto()
            {
                CompanyGoalCode=model.CompanyGoalCode,
                Name=model.Name,
                MeasureToolCode=model.MeasureToolCode,
                Arabic_Name=model.Arabic_Name,
                DescriptionAr=model.DescriptionAr,
                DescriptionEn=model.DescriptionEn,
            };
            return companyGoalByIdDto;
        }

        public int Remove(int id)
        {
            // LogData is set before the repository call so that the Commit below runs with it.
            _unitOfWork.LogData = this.LogData;
            var existData = _unitOfWork.CompanyGoalRepository.GetById(id);
            if (existData is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            _unitOfWork.CompanyGoalRepository.Remove(existData);
            // The caller receives whatever Commit returns.
            return _unitOfWork.Commit();
        }

        public void Add(CompanyGoalDto model)
        {
            _unitOfWork.LogData = this.LogData;
            // No existence or duplicate check is made; the mapped entity is added as it is.
            var measureTool = _mapper.Map<CompanyGoalDto, CompanyGoal>(model);
            _unitOfWork.CompanyGoalRepository.Add(measureTool);
            _unitOfWork.Commit();
        }

        public void Edit(CompanyGoalDto model)
        {
            _unitOfWork.LogData = this.LogData;
            var entity = _mapper.Map<CompanyGoalDto, CompanyGoal>(model);
            // The lookup uses the code on the mapped entity, so the edit proceeds only for an
            // existing goal.
            var theModel = _unitOfWork.CompanyGoalRepository.GetById(entity.CompanyGoalCode);
            if (theModel is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            // A null CompanyGoalCode on the DTO is passed to Edit as 0 by GetValueOrDefault.
            _unitOfWork.CompanyGoalRepository.Edit(model.CompanyGoalCode.GetValueOrDefault(), entity);
            _unitOfWork.Commit();
        }

        /// <summary>
        /// This is the ILogData property that Add, Edit and Remove copy onto the unit of work.
        /// </summary>
        public LogData LogData { get; set; }
    }
}
