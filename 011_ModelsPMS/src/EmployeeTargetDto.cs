using System;

namespace Models.PMS
{
    /// <summary>
    /// One measure target assigned to an employee, flattened with the setting and type names for
    /// display. Either the numeric or the date trio carries the values.
    /// </summary>
    public class EmployeeTargetDto
    {
        // Based on MeasureSettingAssignation table
        public int MeasureSettingAssignationCode { get; set; }
        public int MeasureSettingCode { get; set; }
        
        // From MeasureSetting table
        public string? MeasureSettingNameEn { get; set; }
        public string? MeasureSettingNameAr { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        
        // From MeasureType table (joined through MeasureSetting)
        public string? MeasureTypeNameEn { get; set; }
        public string? MeasureTypeNameAr { get; set; }
        
        // Assignment-specific fields
        public int Sequence { get; set; }
        /// <summary>
        /// Carried as a double with no range check in this class.
        /// </summary>
        public double ContributionRate { get; set; }
        
        // Numeric values
        public double? NumericTargetValue { get; set; }
        public double? NumericLowerValue { get; set; }
        public double? NumericUpperValue { get; set; }
        
        // Date values
        public DateTime? DateTargetValue { get; set; }
        public DateTime? DateLowerValue { get; set; }
        public DateTime? DateUpperValue { get; set; }
        
        // How to measure and target value type (based on selected option)
        public int HowToMeasureCode { get; set; }
        /// <summary>
        /// Taken from the measure type, so each target row carries its own measuring rule without a
        /// second lookup.
        /// </summary>
        public int TargetValueTypeCode {  get; set; }
    }

}
