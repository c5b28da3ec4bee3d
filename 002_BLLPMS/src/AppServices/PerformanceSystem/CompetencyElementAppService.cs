/*
 * Reads and writes competency elements through a unit of work, returning DTOs and mapping incoming
 * DTOs to entities with AutoMapper. Lookups that find nothing throw CustomException with the
 * not-exist message instead of returning an empty result. GetDetails builds on GetById and then
 * fills in display names using the current header language. Remove, Add and Edit copy LogData onto
 * the unit of work before committing. The position, section and level helpers return rows for one
 * element, with IsSelected flags that the detail view relies on.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using DALTATO.Dapper;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS.AppServices.PerformanceSystem;

/// <summary>
/// Implements ILogData so a caller can set LogData, which every write method hands to the unit of
/// work before Commit.
/// </summary>
public class CompetencyElementAppService : ICompetencyElementAppService, ILogData
{
    private readonly IMapper _mapper;

    private readonly IUnitOfWork _unitOfWork;

    /// <summary>
    /// Properties To Save log in DB
    /// </summary>
    public LogData LogData { get; set; }

    public CompetencyElementAppService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        this._unitOfWork = unitOfWork;
        this._mapper = mapper;
    }

    /// <summary>
    /// Projects only the code and both names; the query runs at ToList.
    /// </summary>
    public IList<CompetencyElementListDto> GetAll()
    {
        var records = _unitOfWork.CompetencyElementRepo.GetAllQueryable().Select(p =>
            new CompetencyElementListDto
            {
                CompetencyElementCode = p.CompetencyElementCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
            }).ToList();

        // The null-conditional comparison is true both for null and for an empty list, so callers
        // never receive an empty result.
        if (records?.Any() != true)
            throw new CustomException(PMSCommonRes.NotExistdata);

        return records;
    }

    public PagingResult<CompetencyElementGridDto> GetAllSearch(QuickSearchDto search)
    {
        var records = _unitOfWork.CompetencyElementRepo.GetAllQueryable();

        // The filter applies only when the quick-search flag is set and the text is non-empty; a
        // match in the Arabic name, name, or either description keeps the row.
        if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            records = records.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
               p.Arabic_Name.Contains(search.SrchQuickSearch)
               || p.Name.Contains(search.SrchQuickSearch) || p.DescriptionAr.Contains(search.SrchQuickSearch)
               || p.DescriptionEn.Contains(search.SrchQuickSearch)).AsQueryable();
        }

        // The grid shape is projected before paging, so only the requested page is materialised;
        // an empty page throws just like an empty table.
        var searchRecords = records.Select(p => new CompetencyElementGridDto
        {
            CompetencyElementCode = p.CompetencyElementCode,
            Name = p.Name,
            Arabic_Name = p.Arabic_Name,

        }).ToPagingResult(search.PagingRequest);

        if (searchRecords.Items?.Any() != true)
            throw new CustomException(PMSCommonRes.NotExistdata);

        return searchRecords;
    }

    public CompetencyElementByIdDto GetById(int id)
    {
        var record = _unitOfWork.CompetencyElementRepo.GetById(id);
        if (record is null)
            throw new CustomException(PMSCommonRes.NotExistdata);

        // Copies scalar fields and turns each child collection into DTOs; ListCompetencies carries
        // only the competency codes, not full objects.
        var dto = new CompetencyElementByIdDto
        {
            CompetencyElementCode = record.CompetencyElementCode,
            Name = record.Name,
            Arabic_Name = record.Arabic_Name,
            DescriptionAr = record.DescriptionAr,
            DescriptionEn = record.DescriptionEn,
            ForAllCompany = record.ForAllCompany,
            ListCompetencies = [.. record.CompetencyElementCompetencies.Select(p => p.CompetencyCode)], 
            CompetencyElementPositions = [.. record.CompetencyElementPositions.Select(x => new CompetencyElementPositionDto
            {
                CompetencyElementPositionCode = x.CompetencyElementPositionCode,
                CompetencyElementCode = x.CompetencyElementCode,
                PositionCode = x.PositionCode,
            })],
            CompetencyElementSections = [.. record.CompetencyElementSections.Select(x => new CompetencyElementSectionDto
            {
                CompetencyElementSectionCode = x.CompetencyElementSectionCode,
                CompetencyElementCode = x.CompetencyElementCode,
                SectionCode = x.SectionCode,
            })],
            CompetencyElementLevels = [.. record.CompetencyElementLevels.Select(x => new CompetencyElementLevelDto
            {
                CompetencyElementLevelCode = x.CompetencyElementLevelCode,
                CompetencyElementCode = x.CompetencyElementCode,
                LevelCode = x.LevelCode,
            })],
        };

        return dto;
    }

    /// <summary>
    /// Reuses GetById, so a missing id throws the same exception before any name lookup runs.
    /// </summary>
    public CompetencyElementByIdDto GetDetails(int id)
    {
        var dto = GetById(id);
        var isArabic = SharedKernel.PMS.HeaderDataProperties.CurrentLanguage == Languages.Arabic;
        // Loads the whole section, level and position tables once and matches codes in memory; a
        // code with no match leaves its name null.
        var sections = _unitOfWork.SectionRepo.GetAll().ToList();
        var levels = _unitOfWork.LevelRepository.GetAll().ToList();
        var positions = _unitOfWork.PositionRepo.GetAll().ToList();
        dto.CompetencyElementSections.ForEach(x => x.SectionName = sections.Where(d => d.SectionCode == x.SectionCode).Select(d => isArabic ? d.Arabic_Name : d.Name).FirstOrDefault());
        dto.CompetencyElementLevels.ForEach(x => x.LevelName = levels.Where(d => d.LevelCode == x.LevelCode).Select(d => isArabic ? d.Arabic_Name : d.Name).FirstOrDefault());
        // Every position already linked to the element is marked selected, matching what
        // CompetencyElementPositionsBySections reports for linked positions.
        dto.CompetencyElementPositions.ForEach(x =>
        {
            x.PositionName = positions.Where(d => d.PositionCode == x.PositionCode).Select(d => isArabic ? d.Arabic_Name : d.Name).FirstOrDefault();
            x.IsSelected = true;
        });
        return dto;
    }

    public int Remove(int id)
    {
        // LogData is set before the lookup and Commit so the delete is saved together with the
        // caller's log data.
        _unitOfWork.LogData = LogData;
         
        var Domain = _unitOfWork.CompetencyElementRepo.GetById(id);
        if (Domain is null)
            throw new CustomException(PMSCommonRes.NotExistdata);

        _unitOfWork.CompetencyElementRepo.Remove(Domain);
        // Returns whatever Commit returns for the delete.
        return _unitOfWork.Commit();
    }

    public void Add(CompetencyElementDto model)
    {
        // Validation runs before mapping, so invalid input never reaches the unit of work.
        CheckValidationData(model);

        _unitOfWork.LogData = LogData;
        var entity = _mapper.Map<CompetencyElementDto, CompetencyElement>(model);
        // Replaces whatever the mapper produced for the competency links with new link rows, one
        // per code in ListCompetencies. Each row takes the element code that the entity got from
        // the model.
        entity.CompetencyElementCompetencies = model.ListCompetencies.Select(p => new CompetencyElementCompetency
        {
            CompetencyElementCode = entity.CompetencyElementCode,
            CompetencyCode = p
        }).ToList();

        _unitOfWork.CompetencyElementRepo.Add(entity);

        _unitOfWork.Commit();
    }

    public void Edit(CompetencyElementDto model)
    {
        CheckValidationData(model);

        _unitOfWork.LogData = LogData;
        // Edit maps a fresh entity from the model rather than changing the loaded one, so the
        // repository's Edit receives detached data.
        var entity = _mapper.Map<CompetencyElementDto, CompetencyElement>(model);
        entity.CompetencyElementCompetencies = model.ListCompetencies.Select(p => new CompetencyElementCompetency
        {
            CompetencyElementCode = entity.CompetencyElementCode,
            CompetencyCode = p
        }).ToList();

        foreach (var subentity in entity.CompetencyElementCompetencies)
        {
            subentity.CompetencyElementCode = entity.CompetencyElementCode;
        }

        // The existence check uses the code from the mapped model; an unknown code throws before
        // any change is submitted.
        var itm = _unitOfWork.CompetencyElementRepo.GetById(entity.CompetencyElementCode);
        if (itm == null)
            throw new CustomException(PMSCommonRes.NotExistdata);

        _unitOfWork.CompetencyElementRepo.Edit(entity);
        _unitOfWork.Commit();
    }

    /// <summary>
    /// Unless ForAllCompany is set, at least one section or one level is required. For example,
    /// ForAllCompany false, no sections and one level passes, but null or empty sections together
    /// with null or empty levels throws MsgMustEnterData. Positions are not checked.
    /// </summary>
    private static void CheckValidationData(CompetencyElementDto model)
    {
        if (!model.ForAllCompany)
        {
            if (model.CompetencyElementSections == null || !model.CompetencyElementSections.Any())
            {
                if (model.CompetencyElementLevels == null || !model.CompetencyElementLevels.Any())
                {
                    throw new CustomException(PerformanceSystemCommonRes.MsgMustEnterData);
                }
            }
        }
    }

    /// <summary>
    /// lstSections is a comma-separated list of section codes; "3,7" is split into "3" and "7"
    /// before the position query.
    /// </summary>
    public List<CompetencyElementPositionDto> CompetencyElementPositionsBySections(int? competencyElementCode, string lstSections)
    {
        var dtos = new List<CompetencyElementPositionDto>();
        var positions = _unitOfWork.PositionRepo.GetPositionsBySections(lstSections.Split(',').ToList());

        // Collects the position codes already linked to this element so that each returned
        // position can be flagged.
        var entityPositionCodeList = _unitOfWork.CompetencyElementPositionRepository.GetAllQueryable().Where(p => p.CompetencyElementCode == competencyElementCode).Select(p => p.PositionCode).ToList();

        foreach (var position in positions)
        {
            dtos.Add(new CompetencyElementPositionDto
            {
                PositionCode = position.PositionCode,
                CompetencyElementCode = competencyElementCode ?? 0,
                PositionName = SharedKernel.PMS.HeaderDataProperties.CurrentLanguage == Languages.Arabic ? position.Arabic_Name : position.Name,
                IsSelected = entityPositionCodeList.Any(p => p == position.PositionCode),
            });
        }

        return dtos;
    }

    public CompetencyElementLevelDto GetCompetencyElementLevel(int competencyElementCode, byte levelCode)
    {
        // Takes the first row matching both the element and the level. When none matches, the null
        // entity is passed to the mapper as is.
        var entity = _unitOfWork.CompetencyElementLevelRepository.GetAll().Where(p => p.CompetencyElementCode == competencyElementCode && p.LevelCode == levelCode).FirstOrDefault();
        return _mapper.Map<CompetencyElementLevel, Models.PMS.PerformanceSystem.CompetencyElementLevelDto>(entity);
    }

    /// <summary>
    /// Unlike the level list, this returns only sections already linked to the element, each with a
    /// localised name looked up from the full section table.
    /// </summary>
    public List<CompetencyElementSectionDto> GetLstCompetencyElementSections(int? competencyElementCode)
    {
        var sections = _unitOfWork.SectionRepo.GetAll().AsEnumerable();
        var entityList = _unitOfWork.CompetencyElementSectionRepository.GetAllQueryable().Where(p => p.CompetencyElementCode == competencyElementCode).ToList();
        var dtos = entityList.Select(p => new CompetencyElementSectionDto
        {
            SectionCode = p.SectionCode,
            CompetencyElementCode = competencyElementCode ?? 0,
            SectionName = (from d in sections.ToList() where d.SectionCode == p.SectionCode select (SharedKernel.PMS.HeaderDataProperties.CurrentLanguage == Languages.Arabic ? d.Arabic_Name : d.Name)).FirstOrDefault()
        }).ToList();

        return dtos;
    }

    public List<CompetencyElementLevelDto> GetLstCompetencyElementLevels(int? competencyElementCode)
    {
        var levels = _unitOfWork.LevelRepository.GetAll().AsEnumerable();
        // Reads the element's level links so the full level list below can mark which ones are
        // chosen.
        var elementLevels = _unitOfWork.CompetencyElementLevelRepository.GetAll().Where(p => p.CompetencyElementCode == competencyElementCode).ToList(); ;

        // Returns every level, not just linked ones. IsSelected is true for each level the element
        // links to, and LevelName resolves to the level's own name in the current language.
        var dtos = levels.Select(p => new CompetencyElementLevelDto
        {
            LevelCode = p.LevelCode,
            CompetencyElementCode = competencyElementCode ?? 0,
            LevelName = (from d in levels.ToList() where d.LevelCode == p.LevelCode select (SharedKernel.PMS.HeaderDataProperties.CurrentLanguage == Languages.Arabic ? d.Arabic_Name : d.Name)).FirstOrDefault(),
            IsSelected = elementLevels.Any(x => p.LevelCode == x.LevelCode)
        }).ToList();

        return dtos;
    }
}
