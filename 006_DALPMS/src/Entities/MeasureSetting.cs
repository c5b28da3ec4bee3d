/*
 * Defines one measure of a given type and category, with bilingual names, descriptions, default
 * bounds and a default contribution rate. The employees it applies to are narrowed through
 * separate child rows for divisions, departments, sections, positions, levels and individual
 * employees. MeasureSettingAssignation rows hold the per-employee values actually assigned.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities; 

namespace DAL.PMS.Entities
{
    public class MeasureSetting  
    {
        public int MeasureSettingCode { get; set; }

        public string? Name { get; set; } 

        public string? Arabic_Name { get; set; }

        public string? DescriptionEn { get; set; }

        public string? DescriptionAr { get; set; }

        public int MeasureTypeCode { get; set; }

        public int MeasureCategoryCode { get; set; }

        public bool IsSpecificEmployees { get; set; } 

        /// <summary>
        /// The defaults are strings, while MeasureSettingAssignation keeps separate numeric and
        /// date columns. A default therefore needs parsing before it can match either assigned
        /// form.
        /// </summary>
        public string? DefaultTargetValue { get; set; }

        public string? DefaultLowerValue { get; set; }

        public string? DefaultUpperValue { get; set; }

        public double? DefaultContributionRate { get; set; }
        public virtual CreateModify? Audit { get; set; }

        public virtual MeasureType MeasureType { get; set; }
        public virtual MeasureCategory MeasureCategory { get; set; }
        public virtual ICollection<MeasureSettingDivision> MeasureSettingDivisions { get; set; }
        public virtual ICollection<MeasureSettingDepartment> MeasureSettingDepartments { get; set; }
        public virtual ICollection<MeasureSettingSection> MeasureSettingSections { get; set; }
        public virtual ICollection<MeasureSettingPosition> MeasureSettingPositions { get; set; }
        public virtual ICollection<MeasureSettingLevel> MeasureSettingLevels { get; set; }
        public virtual ICollection<MeasureSettingEmployee> MeasureSettingEmployees { get; set; }
        public virtual ICollection<MeasureSettingAssignation> MeasureSettingAssignations { get; set; }
    }
}
