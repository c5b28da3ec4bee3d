/*
 * Carries one evaluation type definition: its Arabic and English names, evaluation year, repeat
 * settings and the filters that pick which employees it covers. Coverage is expressed three ways
 * side by side: from/to code and date ranges, string code fields, and typed lists of codes, plus
 * flags for all employees, specific employees or active ones only. Nested setup, period, category,
 * element, employee, allowed-evaluator and department collections travel with the type, so one
 * object can describe the full configuration. It inherits its base fields from
 * CreateModifyHijriDto.
 */
using FluentValidation;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Resources;

namespace Models.PMS.Appraisal
{
    public class EvaluationTypeDto : CreateModifyHijriDto
    {
        public int? EvaluationTypeCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public int EvaluationYear { get; set; }
        public bool IsRepeated { get; set; }
        /// <summary>
        /// Nullable, so a repeat interval can be absent even though IsRepeated is a plain bool.
        /// </summary>
        public int? RepeatedEachMonth { get; set; }
        public int MinOptionalCategoriesDepartment { get; set; }
        public bool IsSpecificEmployees { get; set; }
        public bool IsAllEmployees { get; set; }
        public byte? FromLocationCode { get; set; }
        public byte? ToLocationCode { get; set; }
        public string FromDivisionCode { get; set; }
        public string ToDivisionCode { get; set; }
        public string FromDepartmentCode { get; set; }
        public string ToDepartmentCode { get; set; }
        public string FromSectionCode { get; set; }
        public string ToSectionCode { get; set; }
        public string FromPositionCode { get; set; }
        public string ToPositionCode { get; set; }
        public byte? FromLevelCode { get; set; }
        public byte? ToLevelCode { get; set; }
        public DateTime? FromHiringDate { get; set; }
        public DateTime? ToHiringDate { get; set; }
        public DateTime? FromContractDate { get; set; }
        public DateTime? ToContractDate { get; set; }
        public DateTime? FromProbationDate { get; set; }
        public DateTime? ToProbationDate { get; set; }
        public bool IsActiveOnly { get; set; }
        public bool SendEmail { get; set; }
        public string LocationCodes { get; set; }
        public string DivisionCodes { get; set; }
        public string DepartmentCodes { get; set; }
        public string SectionCodes { get; set; }
        public string PositionCodes { get; set; }
        public string LevelCodes { get; set; }
        /// <summary>
        /// These three flags pair by name with the hiring, contract and probation date ranges
        /// above.
        /// </summary>
        public bool UntilEndMontHiring { get; set; }
        public bool UntilEndMontContract { get; set; }
        public bool UntilEndMontProbation { get; set; }
        public int? ReportCode { get; set; }
        public int? CurveCode { get; set; }
        public bool IsCurveCode { get; set; }
        public bool DisplayElementsInGroups { get; set; }

        public List<EvaluationTypeCategoryDto> EvaluationTypeCategories { get; set; }
        public List<EvaluationTypeEmployeeDto> EvaluationTypeEmployees { get; set; }
        public EvaluationTypeSetupDto EvaluationTypeSetup { get; set; } 
        public EvaluationPeriodDto EvaluationPeriod { get; set; } 
        public List<EvaluationRepeatDatesDto> EvaluationRepeatDates { get; set; }
        public List<EvaluationPeriodDto> EvaluationPeriods { get; set; }
        public List<EvaluationTypeAllowedEvaluateDto> EvaluationTypeAllowedEvaluate { get; set; }
        public List<DepartmentEvaluationDto> DepartmentsEvaluation { get; set; }
        public List<EvaluationTypeCategoryElementDto> EvaluationTypeCategoryElements { get; set; }
        public bool EvaluationTypeUsed { get; set; }
        public bool EvaluationPeriodUsedInEmpEvaluation { get; set; }
        /// <summary>
        /// List forms of the code filters; locations and levels are int lists even though their
        /// From/To codes are byte.
        /// </summary>
        public List<int> EvaluationLocations { get; set; }
        public List<string> EvaluationDivisions { get; set; }
        public List<string> EvaluationDepartments { get; set; }
        public List<string> EvaluationSections { get; set; }
        public List<string> EvaluationPositions { get; set; }
        public List<int> EvaluationLevels { get; set; }

        /// <summary>
        /// Creates empty lists and empty setup and period objects so callers can add to them
        /// directly. EvaluationRepeatDates, EvaluationPeriods and the six Evaluation* code lists
        /// are not created here and start as null.
        /// </summary>
        public EvaluationTypeDto()
        {
            EvaluationTypeCategories = new List<EvaluationTypeCategoryDto>();
            EvaluationTypeEmployees = new List<EvaluationTypeEmployeeDto>();
            EvaluationTypeSetup = new EvaluationTypeSetupDto();
            EvaluationPeriod = new EvaluationPeriodDto();
            EvaluationTypeAllowedEvaluate = new List<EvaluationTypeAllowedEvaluateDto>();
            DepartmentsEvaluation = new List<DepartmentEvaluationDto>();
            EvaluationTypeCategoryElements = new List<EvaluationTypeCategoryElementDto>();
        }
    }


}
