/*
 * Links one employee to a measure setting with a sequence, a contribution rate, and target, lower
 * and upper bounds held as numbers or dates. It also carries bilingual employee, department and
 * manager names, creation audit data and the setting in grid form.
 */
using SharedKernel.Global.Dto;
using System;

namespace Models.PMS
{
    public class MeasureSettingAssignationDto
    {
        public int? MeasureSettingAssignationCode { get; set; }

        public int MeasureSettingCode { get; set; }

        public int EmployeeCode { get; set; }
        public string? EmployeeNameAr { get; set; }
        public string? EmployeeNameEn { get; set; }

        public string? DepartmentNameAr { get; set; }
        public string? DepartmentNameEn { get; set; }
        public string? ManagerNameAr { get; set; }
        public string? ManagerNameEn { get; set; }
        public int? ManagerCode { get; set; }

        public int Sequence { get; set; }

        public double ContributionRate { get; set; }

        /// <summary>
        /// All numeric and date bounds are nullable, and nothing in this class requires either
        /// group to be filled.
        /// </summary>
        public double? NumericTargetValue { get; set; }

        public double? NumericLowerValue { get; set; }

        public double? NumericUpperValue { get; set; }

        public DateTime? DateTargetValue { get; set; }

        public DateTime? DateLowerValue { get; set; }

        public DateTime? DateUpperValue { get; set; }

        public virtual CreationDto Audit { get; set; }
        public virtual MeasureSettingGridDto MeasureSetting { get; set; }

    }
}
