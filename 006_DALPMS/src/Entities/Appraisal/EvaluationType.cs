/*
 * Defines an evaluation type. It holds names and year, repetition settings, the employee-selection
 * criteria, email and display options, and optional report and curve codes. It is the root that
 * categories, elements, allowed evaluators, employees, periods, department and employee
 * evaluations, repeat dates and element records hang from through EvaluationTypeCode. Its one
 * setup record is reached through EvaluationTypeSetup.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationType
    {        
        public int EvaluationTypeCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public int EvaluationYear { get; set; }
        public bool IsRepeated { get; set; }
        /// <summary>
        /// RepeatedEachMonth is nullable, so it can be left unset for a type whose IsRepeated is
        /// false.
        /// </summary>
        public int? RepeatedEachMonth { get; set; }
        public int MinOptionalCategoriesDepartment { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// IsSpecificEmployees, the paired From and To fields below, IsActiveOnly, the UntilEndMont
        /// flags and the plural code strings together describe which employees the type covers. The
        /// explicit list of employees is kept in EvaluationTypeEmployees.
        /// </summary>
        public bool IsSpecificEmployees { get; set; }
        /// <summary>
        /// Location and level codes are nullable bytes, while division, department, section and
        /// position codes are strings, so the two kinds of bound compare differently.
        /// </summary>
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
        /// <summary>
        /// Each date bound is nullable, so either end of a hiring, contract or probation range can
        /// be left open.
        /// </summary>
        public DateTime? FromHiringDate { get; set; }
        public DateTime? ToHiringDate { get; set; }
        public DateTime? FromContractDate { get; set; }
        public DateTime? ToContractDate { get; set; }
        public DateTime? FromProbationDate { get; set; }
        public DateTime? ToProbationDate { get; set; }
        public bool IsActiveOnly { get; set; }
        public bool UntilEndMontHiring { get; set; }
        public bool UntilEndMontContract { get; set; }
        public bool UntilEndMontProbation { get; set; }
        public bool DisplayElementsInGroups { get; set; }
        public bool SendEmail { get; set; }
        /// <summary>
        /// The plural code fields are each a single string, unlike the paired From and To fields
        /// above; this class does not define their layout.
        /// </summary>
        public string LocationCodes { get; set; }
        public string DivisionCodes { get; set; }
        public string DepartmentCodes { get; set; }
        public string SectionCodes { get; set; }
        public string PositionCodes { get; set; }
        public string LevelCodes { get; set; }
        /// <summary>
        /// CurveCode is nullable and is stored apart from the IsCurveCode flag, so the two can be
        /// set independently.
        /// </summary>
        public int? ReportCode { get; set; }
        public int? CurveCode { get; set; }
        public bool IsCurveCode { get; set; }
        /// <summary>
        /// IsAllEmployees and IsSpecificEmployees are separate booleans; nothing here prevents both
        /// from being true.
        /// </summary>
        public bool IsAllEmployees { get; set; }
        /*Navigator*/
      public virtual ICollection<EvaluationTypeAllowedEvaluate> EvaluationTypeAllowedEvaluate { get; set; }
      public virtual ICollection<EvaluationTypeCategory> EvaluationTypeCategories { get; set; }
      public virtual ICollection<EvaluationTypeCategoryElement> EvaluationTypeCategoryElements { get; set; }
      public virtual ICollection<EvaluationTypeEmployee> EvaluationTypeEmployees { get; set; }
      public virtual ICollection<EvaluationPeriod> EvaluationPeriods { get; set; }
      public virtual ICollection<DepartmentEvaluation> DepartmentsEvaluation { get; set; }
      public virtual ICollection<EmployeeEvaluation> EmployeeEvaluations { get; set; }
      public virtual ICollection<EvaluationRepeatDates> EvaluationRepeatDates { get; set; }
      public virtual ICollection<EvaluationTypeElementCategory> EvaluationTypeElementCategorys { get; set; }
      public virtual ICollection<EvaluationTypeEmployeeElement> EvaluationTypeEmployeeElements { get; set; }
      /// <summary>
      /// This is a single reference, not a collection. EvaluationTypeSetup has no code of its own
      /// beyond EvaluationTypeCode.
      /// </summary>
      public virtual EvaluationTypeSetup EvaluationTypeSetup { get; set; }      

    }
}
