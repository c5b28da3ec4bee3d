/*
 * Repeats MeasureSettingDto's scalar fields, audit data and type and category navigation, but
 * drops the six scoping lists and adds an IsEditable flag.
 */
using SharedKernel.Global.Dto;



namespace Models.PMS
{
    public class MeasureSettingGridDto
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
        /// Default values stay strings, as in MeasureSettingDto.
        /// </summary>
        public string? DefaultTargetValue { get; set; }
        public string? DefaultLowerValue { get; set; }
        public string? DefaultUpperValue { get; set; }
        public double? DefaultContributionRate { get; set; }
        /// <summary>
        /// A plain settable bool; nothing in this class computes it.
        /// </summary>
        public bool IsEditable { get; set; }
        public virtual CreateModifyDto Audit { get; set; }
        public virtual MeasureTypeDto MeasureType { get; set; }
        public virtual MeasureCategoryDto MeasureCategory { get; set; }
    }
}
