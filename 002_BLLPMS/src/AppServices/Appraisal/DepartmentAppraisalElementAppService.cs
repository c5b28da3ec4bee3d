/*
 * Builds, reads and saves the set of appraisal elements chosen for a department, section,
 * position, appraisal category, evaluation type and evaluation period.
 * GetDepartmentAppraisalElements lists candidate elements from the element catalogue and marks the
 * ones already saved for that exact combination. GetPositionsAppraisalElements returns the saved
 * elements for an evaluation and falls back to matching catalogue elements when none are saved.
 * SaveDepartmentAppraisalElements first checks the minimum-count rules, then maps the DTO to an
 * entity, hands it to the repository and commits. All reads and writes go through the shared
 * IUnitOfWork, and the mapper is used only on save.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS.Appraisal;
using Models.PMS.Appraisal.Resources;
using SharedKernel.PMS;
using DALTATO.Exceptions;

namespace BLL.PMS.AppServices.Appraisal;

public class DepartmentAppraisalElementAppService : IDepartmentAppraisalElementAppService, ILogData
{
    private readonly IUnitOfWork _unitOfWork;
    private readonly IMapper _mapper;
    public LogData LogData { get; set; }

    public DepartmentAppraisalElementAppService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    /// <summary>
    /// Returns one DTO per candidate element, with IsSelected set when a saved detail exists for
    /// the exact search combination. Which candidates are used depends on which of DepartmentCode,
    /// SectionCode and PositionCode are filled in.
    /// </summary>
    public IList<DepartmentAppraisalElementDetailDto> GetDepartmentAppraisalElements(DepartmentAppraisalElementDto search)
    {
        var departmentAppraisalElementDetails = new List<DepartmentAppraisalElementDetailDto>();

        List<AppraisalElement> appraisalElements;
        // Department given but no section: candidates are elements linked to any section in
        // SectionCodesList. DepartmentCode only selects this branch and is not used in the element
        // filter itself.
        if (string.IsNullOrEmpty(search.SectionCode) && !string.IsNullOrEmpty(search.DepartmentCode))
        {
            var listAppraisalElementCodes = _unitOfWork.AppraisalElementSectionRepo.GetAll().Where(p => search.SectionCodesList.Contains(p.SectionCode))
                .Select(p => p.AppraisalElementCode).Distinct().ToList();

            appraisalElements = _unitOfWork.AppraisalElementRepo.GetAll()
                .Where(p => p.ElementTypeCode == search.ElementTypeCode)
                .Where(p => listAppraisalElementCodes.Contains(p.AppraisalElementCode))
                .ToList();
        }
        else if (string.IsNullOrEmpty(search.PositionCode) && !string.IsNullOrEmpty(search.SectionCode))
        {
            // Section given but no position: candidates are elements linked to that single
            // section. Distinct removes codes repeated across link rows.
            var listAppraisalElementCodes = _unitOfWork.AppraisalElementSectionRepo.GetAll()
                .Where(p => p.SectionCode == search.SectionCode)
                .Select(p => p.AppraisalElementCode).Distinct().ToList();

            appraisalElements = _unitOfWork.AppraisalElementRepo.GetAll()
                .Where(p => p.ElementTypeCode == search.ElementTypeCode)
                .Where(p => listAppraisalElementCodes.Contains(p.AppraisalElementCode))
                .ToList();
        }
        else
        {
            // Otherwise (a position with a section, or neither section nor department), an element
            // must be linked to both the section and the position. It must also be linked to the
            // category, unless AppraisalCategoryCode is 0, which disables the category filter.
            appraisalElements = _unitOfWork.AppraisalElementRepo.GetAll()
                .Where(p => p.ElementTypeCode == search.ElementTypeCode)
                .Where(p => search.AppraisalCategoryCode == 0 || p.AppraisalElementCategories.Select(s => s.AppraisalCategoryCode).Contains(search.AppraisalCategoryCode))
                .Where(p => p.AppraisalElementSections.Select(s => s.SectionCode).Contains(search.SectionCode))
                .Where(p => p.AppraisalElementPositions.Select(s => s.PositionCode).Contains(search.PositionCode))
                .ToList();
        }


        // Saved details must match all seven keys exactly. Unlike the candidate query,
        // AppraisalCategoryCode 0 is compared literally here, so it matches only rows saved with
        // 0.
        var databaseDepartmentAppraisalElementDetails = _unitOfWork.DepartmentAppraisalElementDetailRepo.GetAll()
            .Where(p => p.AppraisalElement.ElementTypeCode == search.ElementTypeCode)
            .Where(p => p.DepartmentAppraisalElement.DepartmentCode == search.DepartmentCode)
            .Where(p => p.DepartmentAppraisalElement.SectionCode == search.SectionCode)
            .Where(p => p.DepartmentAppraisalElement.PositionCode == search.PositionCode)
            .Where(p => p.DepartmentAppraisalElement.AppraisalCategoryCode == search.AppraisalCategoryCode)
            .Where(p => p.DepartmentAppraisalElement.EvaluationTypeCode == search.EvaluationTypeCode)
            .Where(p => p.DepartmentAppraisalElement.EvaluationPeriodCode == search.EvaluationPeriodCode)
            .ToList();

        foreach (var appraisalElement in appraisalElements)
        {
            // Null means this element was never saved for the combination, so it is returned
            // unselected with the catalogue target.
            var departmentAppraisalElementDetail = databaseDepartmentAppraisalElementDetails.FirstOrDefault(p => p.AppraisalElementCode == appraisalElement.AppraisalElementCode);
            // Catalogue default target, with a null target becoming 0.
            var targetValue = appraisalElement.TargetValue ?? 0;
            // DepartmentAppraisalElementCode is the header code of the first saved detail and is
            // shared by every row, or 0 when nothing is saved. TargetValue prefers the saved
            // value: with a saved target of 8 and a default of 5 it is 8. With a saved row whose
            // target is null it falls back to 5, and with no saved row it is also 5.
            departmentAppraisalElementDetails.Add(
                new DepartmentAppraisalElementDetailDto
                {
                    DepartmentAppraisalElementCode = databaseDepartmentAppraisalElementDetails.Count == 0 ? 0 : databaseDepartmentAppraisalElementDetails.Select(p => p.DepartmentAppraisalElementCode).FirstOrDefault(),
                    AppraisalElementCode = appraisalElement.AppraisalElementCode,
                    IsBasic = appraisalElement.IsBasic,
                    IsMandatoryValue = appraisalElement.IsMandatoryValue,
                    AppraisalElementName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? appraisalElement.Arabic_Name : appraisalElement.Name,
                    TargetValue = departmentAppraisalElementDetail?.TargetValue ?? targetValue,
                    IsSelected = departmentAppraisalElementDetail is not null,
                }
            );
        }

        return departmentAppraisalElementDetails;
    }

    /// <summary>
    /// Returns the evaluation items for a position, with categories limited to
    /// appraisalCategoryCodesList and rows ordered by SortNumber. Names use Arabic_Name when the
    /// numeric language value equals 1, otherwise Name.
    /// </summary>
    public IList<EmployeeEvaluationItemDto> GetPositionsAppraisalElements(PositionsAppraisalElementSrch search)
    {
        // SortNumber and ElementWeight come from the element's category link whose code equals the
        // saved header's category. Without such a link they fall back to 0 and null.
        var kpiElements = _unitOfWork.DepartmentAppraisalElementDetailRepo.GetAll()
            .Where(p => p.AppraisalElement.ElementTypeCode == search.ElementTypeCode)
            .Where(p => p.DepartmentAppraisalElement.DepartmentCode == search.DepartmentCode)
            .Where(p => p.DepartmentAppraisalElement.SectionCode == search.SectionCode)
            .Where(p => p.DepartmentAppraisalElement.PositionCode == search.PositionCode)
            .Where(p => p.DepartmentAppraisalElement.EvaluationTypeCode == search.EvaluationTypeCode)
            .Where(p => p.DepartmentAppraisalElement.EvaluationPeriodCode == search.EvaluationPeriodCode)
            .Where(p => search.appraisalCategoryCodesList.Contains(p.DepartmentAppraisalElement.AppraisalCategoryCode))
            .Select(p => new EmployeeEvaluationItemDto
            {
                AppraisalElementCode = p.AppraisalElementCode,
                AppraisalElementName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.AppraisalElement.Arabic_Name : p.AppraisalElement.Name,

                AppraisalElementDescName = (int)HeaderDataProperties.CurrentLanguage == 1 ? (p.AppraisalElement.DescriptionAr ?? string.Empty) : (p.AppraisalElement.DescriptionEn ?? string.Empty),
                TargetValue = p.TargetValue ?? 0,
                SortNumber = p.AppraisalElement.AppraisalElementCategories.Any(x => p.DepartmentAppraisalElement.AppraisalCategoryCode == x.AppraisalCategoryCode)
                ? p.AppraisalElement.AppraisalElementCategories.FirstOrDefault(x => p.DepartmentAppraisalElement.AppraisalCategoryCode == x.AppraisalCategoryCode).SortNumber
                : 0,
                ElementWeight = p.AppraisalElement.AppraisalElementCategories.Any(x => p.DepartmentAppraisalElement.AppraisalCategoryCode == x.AppraisalCategoryCode)
                ? p.AppraisalElement.AppraisalElementCategories.FirstOrDefault(x => p.DepartmentAppraisalElement.AppraisalCategoryCode == x.AppraisalCategoryCode).ElementWeight
                : null,
                AppraisalElementGroupCode = p.AppraisalElement.AppraisalElementGroupCode ?? 0,
                AppraisalCategoryCode = p.DepartmentAppraisalElement.AppraisalCategoryCode,
                AppraisalCategoryName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.DepartmentAppraisalElement.AppraisalCategory.Arabic_Name : p.DepartmentAppraisalElement.AppraisalCategory.Name,
            })
            .OrderBy(x => x.SortNumber)
            .ToList();


        // No saved rows, so the catalogue is used. An element of the requested type qualifies when
        // ForAllCompany is set. Otherwise it must be linked to the section or the position. In
        // addition, a DependOnEmployee element must be linked to EmployeeId. Any other element
        // must be linked to the section, and that section link must have ForAllPosition set or the
        // position must be linked.
        if (kpiElements.Count == 0)
        {
            // An element must also have at least one category in the list. When several listed
            // categories are linked, all category-derived fields come from the first matching
            // link, so the element still yields one row.
            kpiElements = _unitOfWork.AppraisalElementRepo.GetAll()
            .Where(p => p.ElementTypeCode == search.ElementTypeCode)
            .Where(p => p.ForAllCompany || (p.AppraisalElementSections.ToList().Select(x => x.SectionCode).Contains(search.SectionCode)) || (p.AppraisalElementPositions.ToList().Select(x => x.PositionCode).Contains(search.PositionCode)))
            .Where(p => p.ForAllCompany || (p.DependOnEmployee ?
                (p.AppraisalElementEmployees.ToList().Select(x => x.EmployeeCode).Contains(search.EmployeeId)) :
                (p.AppraisalElementSections.Any(x => x.AppraisalElementCode == p.AppraisalElementCode && x.SectionCode == search.SectionCode) &&
                (p.AppraisalElementSections.FirstOrDefault(x => x.AppraisalElementCode == p.AppraisalElementCode && x.SectionCode == search.SectionCode).ForAllPosition
                || p.AppraisalElementPositions.ToList().Select(x => x.PositionCode).Contains(search.PositionCode)))))
            .Where(p => p.AppraisalElementCategories.Any(x => x.AppraisalElementCode == p.AppraisalElementCode && search.appraisalCategoryCodesList.Contains(x.AppraisalCategoryCode)))
                .Select(p => new EmployeeEvaluationItemDto
                {
                    AppraisalElementCode = p.AppraisalElementCode,
                    AppraisalElementName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.Arabic_Name : p.Name,
                    AppraisalElementDescName = (int)HeaderDataProperties.CurrentLanguage == 1 ? (p.DescriptionAr ?? string.Empty) : (p.DescriptionEn ?? string.Empty),
                    TargetValue = p.TargetValue ?? 0,
                    SortNumber = p.AppraisalElementCategories.FirstOrDefault(x => search.appraisalCategoryCodesList.Contains(x.AppraisalCategoryCode)).SortNumber,
                    ElementWeight = p.AppraisalElementCategories.FirstOrDefault(x => search.appraisalCategoryCodesList.Contains(x.AppraisalCategoryCode)).ElementWeight,
                    AppraisalElementGroupCode = p.AppraisalElementGroupCode ?? 0,
                    AppraisalCategoryCode = p.AppraisalElementCategories.FirstOrDefault(x => search.appraisalCategoryCodesList.Contains(x.AppraisalCategoryCode)).AppraisalCategoryCode,
                    AppraisalCategoryName = (int)HeaderDataProperties.CurrentLanguage == 1 ?
                        p.AppraisalElementCategories.FirstOrDefault(x => search.appraisalCategoryCodesList.Contains(x.AppraisalCategoryCode)).AppraisalCategory.Arabic_Name :
                        p.AppraisalElementCategories.FirstOrDefault(x => search.appraisalCategoryCodesList.Contains(x.AppraisalCategoryCode)).AppraisalCategory.Name,
                })
                .OrderBy(x => x.SortNumber)
            .ToList();
        }

        return kpiElements;
    }

    /// <summary>
    /// Validation runs first, so a CustomException stops the save before anything is mapped or
    /// handed to the repository. The int returned by Commit is passed back to the caller.
    /// </summary>
    public int SaveDepartmentAppraisalElements(DepartmentAppraisalElementDto model)
    {
        ValidateDepartmentAppraisalElements(model);

        var departmentAppraisalElement = _mapper.Map<DepartmentAppraisalElement>(model);

        _unitOfWork.DepartmentAppraisalElementRepo.AssignAppraisalElementsToDepartment(departmentAppraisalElement);

        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Throws CustomException when the selected KPI or competency details fall below the category's
    /// minimum percentages of the counts supplied on the model.
    /// </summary>
    private void ValidateDepartmentAppraisalElements(DepartmentAppraisalElementDto model)
    {
        var appraisalCategoryElementPercentage = _unitOfWork.AppraisalCategoryRepo.GetAll()
            .Where(p => p.AppraisalCategoryCode == model.AppraisalCategoryCode)
            .Select(p => new AppraisalCategoryDto
            {
                MinPerformanceIndicatorElements = p.MinPerformanceIndicatorElements,
                MinCompetencyElements = p.MinCompetencyElements
            })
            .FirstOrDefault();

        var kpiElementsCount = model.KpiElementsCount;
        var competencyElementsCount = model.CompetencyElementsCount;
        // An unknown category code skips both checks, so the save proceeds unvalidated.
        if (appraisalCategoryElementPercentage is null)
        {
            return;
        }

        // Each minimum is a percentage of the matching count on the model. For example, a
        // MinPerformanceIndicatorElements of 50 with a KpiElementsCount of 6 gives a minimum of 3.
        var minKpiElements = appraisalCategoryElementPercentage.MinPerformanceIndicatorElements * kpiElementsCount / 100;
        var mineCompetencyElements = appraisalCategoryElementPercentage.MinCompetencyElements * competencyElementsCount / 100;

        // Details with ElementTypeCode 1 are counted against the KPI minimum, and those with
        // ElementTypeCode 2 against the competency minimum.
        var departmentAppraisalElementDetailKpiCount = model.DepartmentAppraisalElementDetails.Count(p => p.ElementTypeCode == 1);
        // The comparison is strict: with a minimum of 3, three selected details pass and two
        // throw.
        if (departmentAppraisalElementDetailKpiCount < minKpiElements)
        {
            throw new CustomException(AppraisalRes.DepartmentAppraisalElementMsgKpiElementsLessThanMinForAppraisalCategory);
        }

        var departmentAppraisalElementDetailCompetencyCount = model.DepartmentAppraisalElementDetails.Count(p => p.ElementTypeCode == 2);

        // Checked only after the KPI rule has passed, so when both rules fail only the KPI message
        // is reported.
        if (departmentAppraisalElementDetailCompetencyCount < mineCompetencyElements)
        {
            throw new CustomException(AppraisalRes.DepartmentAppraisalElementMsgCompetencyElementsLessThanMinForAppraisalCategory);
        }
    }
}
