/*
 * Reads, searches, creates, updates and deletes competencies together with their links to
 * competency types, working through a unit of work that exposes the repositories and commits
 * changes. Reads turn entities into DTOs and throw a CustomException with the not-exist resource
 * message when nothing is found. Writes copy LogData onto the unit of work before using any
 * repository, so the caller should set LogData first, and each write ends with a single Commit.
 */
using AutoMapper;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using SharedKernel.Global.Dto;

namespace BLL.PMS.AppServices.PerformanceSystem;

public class CompetencyAppService(IUnitOfWork _unitOfWork, IMapper _mapper) : _IAppServices.PerformanceSystem.ICompetencyAppService, _IAppServices.ILogData
{
    public LogData LogData { get; set; }

    #region Main
    //GetAll
    public IList<CompetencyListDto> GetAll()
    {
        var x = _unitOfWork.CompetencyRepository.GetAllQueryable()
            .Select(p => new CompetencyListDto
            {
                CompetencyCode = p.CompetencyCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                DescriptionAr = p.DescriptionAr,
            DescriptionEn = p.DescriptionEn,
            })
            .ToList();
        // An empty table is treated as an error rather than returning an empty list.
        if (x is null || !x.Any())
            throw new CustomException(PMSCommonRes.NotExistdata);
        return x;
    }


    //GetAllInGrid
    public PagingResult<CompetencyGridDto> GetAllSearch(QuickSearchDto search)
    {

        var x = _unitOfWork.CompetencyRepository.GetAllQueryable();
        // The filter applies only when quick search is on and the text is non-empty. A row is kept
        // if the text appears in any of its four name or description columns.
        if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            x = x
                .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
                p.Arabic_Name.Contains(search.SrchQuickSearch)
                || p.Name.Contains(search.SrchQuickSearch)
                || p.DescriptionAr.Contains(search.SrchQuickSearch)
                || p.DescriptionEn.Contains(search.SrchQuickSearch))
                .AsQueryable();

        }
        // Projection is done on the possibly filtered query, and paging is then applied using the
        // request's paging settings.
        var y = x.Select(p => new CompetencyGridDto
        {
            CompetencyCode = p.CompetencyCode,
            Name = p.Name,
            Arabic_Name = p.Arabic_Name,
        })
         .ToPagingResult(search.PagingRequest);
        // This also throws when the search matches nothing or the requested page has no rows.
        if (y.Items is null || !y.Items.Any())
            throw new CustomException(PMSCommonRes.NotExistdata);
        return y;
    }

    //GetById
    public CompetencyByIdDto GetById(int id)
    {

        var entity = _unitOfWork.CompetencyRepository.GetById(id);
        if (entity is null)
            throw new CustomException(PMSCommonRes.NotExistdata);
        // Only the type codes from the link rows are copied into the DTO, not the type entities.
        var x = new CompetencyByIdDto
        {
            CompetencyCode = entity.CompetencyCode,
            Name = entity.Name,
            Arabic_Name = entity.Arabic_Name,
            DescriptionAr = entity.DescriptionAr,
            DescriptionEn = entity.DescriptionEn,
            CompetencyTypes = entity.CompetencyCompetencyTypes.Select(p => p.CompetencyTypeCode).ToList()
        };
        return x;
    }

    //Remove
    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        var entity = _unitOfWork.CompetencyRepository.GetById(id);
        if (entity is null)
            throw new CustomException(PMSCommonRes.NotExistdata);

        // Link rows are queued for removal alongside the competency, so both deletions are saved
        // in the same commit.
        if (entity.CompetencyCompetencyTypes is not null)
            _unitOfWork.CompetencyCompetencyTypeRepo.RemoveRange(entity.CompetencyCompetencyTypes);

        _unitOfWork.CompetencyRepository.Remove(entity);


        // Returns whatever Commit reports.
        return _unitOfWork.Commit();
    }

    //Add
    public void Add(CompetencyDto model)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<CompetencyDto, Competency>(model);

        // When CompetencyTypes is null, no links are created. Otherwise each code becomes one link
        // row that is saved together with the new competency through its collection.
        if (model.CompetencyTypes is not null)
        {
            entity.CompetencyCompetencyTypes = model.CompetencyTypes.Select(p => new CompetencyCompetencyType()
            {
                CompetencyTypeCode = p
            }).ToList();
        }
        _unitOfWork.CompetencyRepository.Add(entity);
        _unitOfWork.Commit();

    }

    //Update
    public void Edit(CompetencyDto model)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<CompetencyDto, Competency>(model);
        // The existence check uses the code taken from the mapped entity.
        var row = _unitOfWork.CompetencyRepository.GetById(entity.CompetencyCode);
        if (row is null)
            throw new CustomException(PMSCommonRes.NotExistdata);

        // Existing links are always removed and then rebuilt from the model, so the saved set
        // matches the model's list. A null list leaves the competency with no links.
        if (row.CompetencyCompetencyTypes is not null)
            _unitOfWork.CompetencyCompetencyTypeRepo.RemoveRange(row.CompetencyCompetencyTypes);

        if (model.CompetencyTypes is not null)
        {
            entity.CompetencyCompetencyTypes = model.CompetencyTypes.Select(p => new CompetencyCompetencyType()
            {
                CompetencyTypeCode = p,CompetencyCode = entity.CompetencyCode
            }).ToList();
            _unitOfWork.CompetencyCompetencyTypeRepo.AddRange(entity.CompetencyCompetencyTypes);
        }

        // The key passed here is the model's code, which falls back to 0 when it is null.
        _unitOfWork.CompetencyRepository.Edit(model.CompetencyCode.GetValueOrDefault(), entity);
        _unitOfWork.Commit();

    }
    #endregion

}
