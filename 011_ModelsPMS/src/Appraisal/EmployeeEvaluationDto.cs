/*
 * One employee's evaluation for a given type and period. It holds organisational codes, status,
 * overall percentage and display names. It also carries a second set of organisational codes
 * marked current, the period's date range, selection and blocking flags, and the per-category
 * rows. Hijri-aware create/modify fields come from the base class.
 */
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class EmployeeEvaluationDto : CreateModifyHijriDto
    {
        public int? EmployeeEvaluationCode { get; set; }

        public int EmployeeCode { get; set; }

        public int EvaluationTypeCode { get; set; }

        public string DepartmentCode { get; set; }

        public string SectionCode { get; set; }

        public string DivisionCode { get; set; }

        public int EvaluationPeriodCode { get; set; }

        public int Status { get; set; }

        /// <summary>
        /// Stored as a plain double; nothing in this type derives it from the category rows.
        /// </summary>
        public double Percentage { get; set; }

        public bool NotEvaluated { get; set; }

        public string EvaluationTypeName { get; set; }

        public string EmployeeName { get; set; }

        public string SectionName { get; set; }

        public string DivisionName { get; set; }

        public string DepartmentName { get; set; }

        public string PositionName { get; set; }

        public string LevelName { get; set; }

        /// <summary>
        /// These three codes are separate from DepartmentCode, SectionCode and DivisionCode above,
        /// so the two sets can hold different values for the same employee.
        /// </summary>
        public string CurrentDivisionCode { get; set; }

        public string CurrentDepartmentCode { get; set; }

        public string CurrentSectionCode { get; set; }


        /// <summary>
        /// Non-nullable, unlike the period dates in EvaluationPeriodDto, so an unset value is
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime PeriodFromDate { get; set; }


        public DateTime PeriodToDate { get; set; }


        public bool IsSelected { get; set; }

        public bool BlockEvaluate { get; set; }

        public List<EmployeeEvaluationCategoryModel> EmployeeEvaluationCategories { get; set; }


        /// <summary>
        /// The category list starts empty, so the evaluation can be filled category by category
        /// without a null check.
        /// </summary>
        public EmployeeEvaluationDto()
        {
            EmployeeEvaluationCategories = new List<EmployeeEvaluationCategoryModel>();
        }
    }
}
