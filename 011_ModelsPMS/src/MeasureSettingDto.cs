/*
 * Full measure setting with bilingual names and descriptions, measure type and category codes,
 * string default target, lower and upper values, a default contribution rate and audit data. It
 * links to its type and category and holds six lists scoping it to divisions, departments,
 * sections, positions, levels and employees. MeasureSettingValidator checks only its two names.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS
{
    public class MeasureSettingDto
    {
        public int? MeasureSettingCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }
        public int MeasureTypeCode { get; set; }
        public int MeasureCategoryCode { get; set; }
        public bool IsSpecificEmployees { get; set; }
        /// <summary>
        /// Defaults are strings here, unlike the double and DateTime bounds on
        /// MeasureSettingAssignationDto.
        /// </summary>
        public string? DefaultTargetValue { get; set; }
        public string? DefaultLowerValue { get; set; }
        public string? DefaultUpperValue { get; set; }
        public double? DefaultContributionRate { get; set; }
        public virtual CreateModifyDto Audit { get; set; }
        public virtual MeasureTypeDto MeasureType { get; set; }
        public virtual MeasureCategoryDto MeasureCategory { get; set; }
        public virtual List<MeasureSettingDivisionDto> MeasureSettingDivisions { get; set; }
        public virtual List<MeasureSettingDepartmentDto> MeasureSettingDepartments { get; set; }
        public virtual List<MeasureSettingSectionDto> MeasureSettingSections { get; set; }
        public virtual List<MeasureSettingPositionDto> MeasureSettingPositions { get; set; }
        public virtual List<MeasureSettingLevelDto> MeasureSettingLevels { get; set; }
        public virtual List<MeasureSettingEmployeeDto> MeasureSettingEmployees { get; set; }
    }
}
