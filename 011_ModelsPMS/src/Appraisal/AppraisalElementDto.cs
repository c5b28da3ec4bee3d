/*
 * Describes an appraisal element with its names and descriptions in two languages, its type,
 * group, target value and behaviour flags. It also holds five child lists that tie it to
 * categories, sections, positions, employees and levels. The constructor creates all five lists
 * empty, so a new instance can be filled with Add calls without null checks; a caller that assigns
 * null to a list loses that guarantee. Each child row carries an AppraisalElementCode that points
 * back to this element.
 */
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class AppraisalElementDto : SharedKernel.Global.Dto.CreateModifyHijriDto
    {
        public AppraisalElementDto()
        {
            AppraisalElementCategories = new List<AppraisalElementCategoryDto>();
            AppraisalElementSections = new List<AppraisalElementSectionDto>();
            AppraisalElementPositions = new List<AppraisalElementPositionDto>();
            AppraisalElementEmployees = new List<AppraisalElementEmployeeDto>();
            AppraisalElementLevels = new List<AppraisalElementLevelDto>();
        }
        public int? AppraisalElementCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        public bool IsBasic { get; set; }
        public bool IsMandatoryValue { get; set; }
        public byte ElementTypeCode { get; set; }
        public int? AppraisalElementGroupCode { get; set; }
        /// <summary>
        /// Nullable and whole-number only, unlike the double target limits on AppraisalCategoryDto.
        /// </summary>
        public int? TargetValue { get; set; }
        public bool DependOnEmployee { get; set; }
        public bool ElementDescriptionByLevel { get; set; }
        public bool ForAllCompany { get; set; }
        public bool IsClosed { get; set; }

        public bool CantEdit { get; set; }
        public bool ForManagers { get; set; }
        public bool IsElementForManager { get; set; }

        public List<AppraisalElementLevelDto> AppraisalElementLevels { get; set; }

        public List<AppraisalElementCategoryDto> AppraisalElementCategories { get; set; }
        public List<AppraisalElementSectionDto> AppraisalElementSections { get; set; }
        public List<AppraisalElementPositionDto> AppraisalElementPositions { get; set; }
        public List<AppraisalElementEmployeeDto> AppraisalElementEmployees { get; set; }
    }
}
